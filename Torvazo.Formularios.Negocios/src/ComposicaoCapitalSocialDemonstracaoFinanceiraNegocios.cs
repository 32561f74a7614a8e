/*
 * Holds the share-count section of a financial form document in three column slots, Um, Dois and
 * Tres, each a ComposicaoCapitalSocialDemonstracaoFinanceira record with paid-in and treasury
 * counts for ordinary, preferred and total shares. A constructor reads the document and its period
 * rows, sets per-slot flags by document type, then loads stored rows through Listar or ListarEnet,
 * which fill the slots and create blank ones for flagged periods. The Atribuir setters store a
 * value into a slot and then validate it by throwing. VerificarErros replays the stored values
 * through those setters and turns each exception into a Validador. Salvar writes the flagged slots
 * by inserting or updating, and the XML and reuse paths fill the slots from a file or an older
 * document before calling Salvar. The flags must be set before any loader or setter runs, since
 * the loaders' fallbacks, the setters and Salvar all branch on them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
   /// <summary>
   /// Classe referente à regra de negócios para as informações de Composição do capital social. 
   /// </summary>
   public class ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios : NegociosBase
    {
        #region Campos

        /// <summary>
        /// Document number passed to the two document-based constructors. The period lookups in
        /// Listar and ListarEnet and the document read at the start of VerificarErros use it, while
        /// d.Listar is keyed by _documento instead. The parameterless constructor, ImportarXml and
        /// ReaproveitarFormularioITRDFP never assign it, so on those paths it keeps 0 or the value
        /// given at construction.
        /// </summary>
        private Int64 _numeroSequencialDocumento;
        /// <summary>
        /// Document whose CodigoTipoDocumento selects the ITR or DFP period mapping and whose
        /// NumeroSequencialDocumento keys d.Listar and stamps the blank slots. The constructors,
        /// ImportarXml and ReaproveitarFormularioITRDFP each replace it with a freshly selected
        /// document, so the last of those calls decides the mapping used afterwards.
        /// </summary>
        private Documento _documento;
        
        /// <summary>
        /// Every row read from storage or from an imported file, in the order read, whatever its
        /// period. The loaders only append, so calling Listar or ListarEnet a second time on one
        /// instance holds each row twice. ExportarXml serializes this list, and VerificarErros
        /// looks only at its count to choose between the no-rows report and the field checks.
        /// </summary>
        private List<ComposicaoCapitalSocialDemonstracaoFinanceira> _listaComposicaoCapitalSocialDemonstracaoFinanceira;

        /// <summary>
        /// Period numbers mean different things by document type. ITR uses 2, 3 and 5; DFP uses 1,
        /// 2 and 3. The values 2 and 3 occur in both sets, so every comparison against these
        /// constants is guarded by a check of CodigoTipoDocumento.
        /// </summary>
        private const Int32 _numeroPeriodoTrimestreAtual = 2;
        /// <summary>
        /// For example, a stored row with period 3 lands in Dois on an ITR document but in Tres on
        /// a DFP document, so reading a period number without the document type gives the wrong
        /// column.
        /// </summary>
        private const Int32 _numeroPeriodoExercicioAnterior = 3;
        /// <summary>
        /// Number 5 belongs only to the ITR set. On a DFP document a period 5 row matches no slot
        /// in any loader or in ImportarXml, so it stays in the list and in exports but never
        /// reaches Um, Dois or Tres.
        /// </summary>
        private const Int32 _numeroPeriodoTrimestreExercicioAnterior = 5;

        /// <summary>
        /// DFP period numbers. They fill the same three slots as the ITR numbers: 1 goes to Um, 2
        /// to Dois and 3 to Tres. For ITR the mapping is 2 to Um, 3 to Dois and 5 to Tres.
        /// </summary>
        private const Int32 _numeroPeriodoUltimoExercicioSocial = 1;
        /// <summary>
        /// Number 2 sends a row to Um on an ITR document and to Dois on a DFP document, which is
        /// why every mapping branch tests the document type before the period number.
        /// </summary>
        private const Int32 _numeroPeriodoPenultimoExercicioSocial = 2;
        /// <summary>
        /// Oldest DFP column. In ListarReaproveitamento a source penultimate row is renumbered to
        /// this value, which moves it from Dois to Tres.
        /// </summary>
        private const Int32 _numeroPeriodoAntepenultimoExercicioSocial = 3;
        /// <summary>
        /// Fixed file name. ExportarXml always appends it to the given folder with a backslash;
        /// ImportarXml appends it only when the given path does not contain the text ".xml".
        /// </summary>
        private const String NOME_ARQUIVO_XML = "ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios.xml";
        /// <summary>
        /// Passed to every ComposicaoCapitalDemonstracaoFinanceiraDados instance this class opens,
        /// so reads, writes and deletes all go through the same data access identity.
        /// </summary>
        private const string ASSINATURA_COMPOSICAO_CAPITAL_SOCIAL = "733411D5-E457-4c25-8508-6477449AB9CA";

        /// <summary>
        /// The three column slots of the section: Um is the current period, Dois the prior
        /// year-end, Tres the older comparative. They stay null until a Listar variant or the
        /// parameterless constructor fills them. The getters, setters and Calcular methods
        /// dereference them without a null check.
        /// </summary>
        private ComposicaoCapitalSocialDemonstracaoFinanceira _composicaoCapitalSocialUm = null;
        /// <summary>
        /// Dois holds ITR period 3 or DFP period 2. Its counts are read by CalcularTotalCapitalDois
        /// and CalcularTotalTesourariaDois, which VerificarErros also uses to decide the error type
        /// for the ordinary paid-in errors of Dois and Tres.
        /// </summary>
        private ComposicaoCapitalSocialDemonstracaoFinanceira _composicaoCapitalSocialDois = null;
        /// <summary>
        /// Tres holds ITR period 5 or DFP period 3. In the reuse path it receives the source
        /// document's figures shifted back one column, so it can hold data that was never stored
        /// under this document.
        /// </summary>
        private ComposicaoCapitalSocialDemonstracaoFinanceira _composicaoCapitalSocialTres = null;

        /// <summary>
        /// Each flag records that the document has a period row for that slot. Salvar, the Atribuir
        /// setters and the blank-slot fallbacks all branch on these flags, so they must be set
        /// before any of those run.
        /// </summary>
        private bool _existeTrimestreAtual = false;
        /// <summary>
        /// Gate for the ITR Dois slot. Salvar, the Dois setters and the period 3 fallback blocks of
        /// every loader test it, each time paired with the DFP penultimate flag.
        /// </summary>
        private bool _existeExercicioAnterior = false;
        /// <summary>
        /// Gate for the ITR Tres slot, tested in the same places as the Dois gate and paired with
        /// the period 5 number in the fallback blocks.
        /// </summary>
        private bool _existeTrimestreExercicioAnterior = false;

        /// <summary>
        /// The DFP flags mirror the ITR ones slot for slot: Ultimo with Um, Penultimo with Dois,
        /// Antepenultimo with Tres. Salvar joins each with its ITR partner by OR, so a slot is
        /// written when either type's flag for it is set.
        /// </summary>
        private bool _existeUltimoExercicioSocial = false;
        private bool _existePenultimoExercicioSocial = false;
        private bool _existeAntepenultimoExercicioSocial = false;
        #endregion

        #region Construtores

        /// <summary>
        /// Builds the section for a document using the onlyEnet lookup variant. The slot flags are
        /// set from the document's period list first, because ListarEnet relies on them to create
        /// blank slots for periods that have no stored row.
        /// </summary>
        public ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios(long documento, bool onlyEnet)
        {
            //inicializa os campos
            _numeroSequencialDocumento = documento;
            _documento = new Documento();

            //inicializo o documento
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            // Replaces the empty Documento created just above. Every later type check reads
            // CodigoTipoDocumento from this result.
            _documento = documentoNegocios.Selecionar(_numeroSequencialDocumento, onlyEnet);
            
            //Datas de Referências
            this.Documento = _documento;

            //inicializo a lista
            _listaComposicaoCapitalSocialDemonstracaoFinanceira = new List<ComposicaoCapitalSocialDemonstracaoFinanceira>();

            // The flags are derived from the period rows, not from the share data. A period with
            // no capital row yet still counts as present, and its slot gets a blank record further
            // on.
            PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento, onlyEnet);

            //verifica se é um Formulário ITR e se o número sequencial do mesmo existe
            //trimestres
            foreach (PeriodoDemonstracaoFinanceira periodoDemonstracaoFinanceira in periodoNegocios.Listar())
            {
                // The type check sits inside the loop, so one document only ever sets ITR flags or
                // DFP flags, never both.
                if (_documento.CodigoTipoDocumento == (int)TipoDocumentos.ITR)
                {
                    // Periods are matched by number alone. An ITR period row numbered outside 2, 3
                    // and 5 changes no flag and so yields no slot.
                    if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoTrimestreAtual)
                    {
                        // This true value lets ListarEnet create a blank Um when no stored period
                        // 2 row exists, and lets Salvar and the ITR branches of the Um setters act
                        // on Um.
                        _existeTrimestreAtual = true;
                    }
                    else if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoExercicioAnterior)
                    {                        
                        _existeExercicioAnterior = false;
                    }
                    else if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoTrimestreExercicioAnterior)
                    {                        
                        _existeTrimestreExercicioAnterior = false;
                    }
                }

                //verifica se é um Formulário DFP e se o número sequencial do mesmo existe
                //Exercícios Sociais
                if (_documento.CodigoTipoDocumento == (int)TipoDocumentos.DFP)
                {
                    // The DFP numbers 1, 2 and 3 are tested here; a period 5 row on a DFP document
                    // changes no flag.
                    if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoUltimoExercicioSocial)
                    {                       
                        // Um's flag under DFP. The Um setters test the ITR flag first; most of
                        // them reach this flag only through else-if, while the ordinary paid-in
                        // setter uses a separate if.
                        _existeUltimoExercicioSocial = true;
                    }
                    else if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoPenultimoExercicioSocial)
                    {                        
                        _existePenultimoExercicioSocial = false;
                    }
                    else if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoAntepenultimoExercicioSocial)
                    {                        
                        _existeAntepenultimoExercicioSocial = false;
                    }
                }
            }
            // Runs after the flag loop on purpose. The fallback blocks at the end of ListarEnet
            // read the flags this loop has just set.
            ListarEnet();
        }
        /// <summary>
        /// Same as the onlyEnet constructor, but periods and the document are read through the
        /// default lookup, and loading goes through Listar instead of ListarEnet.
        /// </summary>
        public ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios(long documento)
        {
            //inicializa os campos
            _numeroSequencialDocumento = documento;
            _documento = new Documento();

            //inicializo o documento
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            // Default Selecionar overload, the counterpart of the onlyEnet call in the other
            // constructor. Its CodigoTipoDocumento decides the branches of the flag loop below and
            // of Listar.
            _documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);
            
            //Datas de Referências
            this.Documento = _documento;

            //inicializo a lista
            _listaComposicaoCapitalSocialDemonstracaoFinanceira = new List<ComposicaoCapitalSocialDemonstracaoFinanceira>();

            // Period rows come through the default lookup. The flags depend only on which period
            // numbers these rows carry, so the same rows give the same flags as in the onlyEnet
            // constructor.
            PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);

            //verifica se é um Formulário ITR e se o número sequencial do mesmo existe
            //trimestres
            foreach (PeriodoDemonstracaoFinanceira periodoDemonstracaoFinanceira in periodoNegocios.Listar())
            {
                // Tested once per period row. A document that is neither ITR nor DFP sets no flag
                // here, and Listar then maps no row and creates no blank slot, so all three slots
                // stay null and every getter throws.
                if (_documento.CodigoTipoDocumento == (int)TipoDocumentos.ITR)
                {
                    if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoTrimestreAtual)
                    {                       
                        // On an ITR document this is the flag tested by Salvar's first block and
                        // by the ITR branches of the Um setters.
                        _existeTrimestreAtual = true;
                    }
                    else if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoExercicioAnterior)
                    {                        
                        _existeExercicioAnterior = false;
                    }
                    else if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoTrimestreExercicioAnterior)
                    {                     
                        _existeTrimestreExercicioAnterior = false;
                    }
                }

                //verifica se é um Formulário DFP e se o número sequencial do mesmo existe
                //Exercícios Sociais
                if (_documento.CodigoTipoDocumento == (int)TipoDocumentos.DFP)
                {
                    if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoUltimoExercicioSocial)
                    {
                        
                        // DFP counterpart: with it set, Listar's last fallback gives Um a blank
                        // record for period 1 when no stored row filled it.
                        _existeUltimoExercicioSocial = true;
                    }
                    else if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoPenultimoExercicioSocial)
                    {                        
                        _existePenultimoExercicioSocial = false;
                    }
                    else if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoAntepenultimoExercicioSocial)
                    {
                        _existeAntepenultimoExercicioSocial = false;
                    }
                }
            }
            // Must follow the flag loop, for the same reason as in the other constructor.
            Listar();
        }

        /// <summary>
        /// Leaves every flag false and all three slots as empty, non-null records. This is the
        /// state ImportarXml expects: it writes straight into the slots and sets the flags itself.
        /// </summary>
        public ComposicaoCapitalSocialDemonstracaoFinanceiraNegocios()
        {
            //inicializa os campos
            _documento = new Documento();
            // Non-null empty records let ImportarXml copy counts field by field straight into the
            // slots without creating them. The getters and Calcular methods work at once and
            // return whatever a new record holds.
            _composicaoCapitalSocialUm = new ComposicaoCapitalSocialDemonstracaoFinanceira();
            _composicaoCapitalSocialDois = new ComposicaoCapitalSocialDemonstracaoFinanceira();
            _composicaoCapitalSocialTres = new ComposicaoCapitalSocialDemonstracaoFinanceira();
            // An empty list here means VerificarErros takes its no-rows branch, and ExportarXml on
            // a fresh instance writes a file with no rows.
            _listaComposicaoCapitalSocialDemonstracaoFinanceira = new List<ComposicaoCapitalSocialDemonstracaoFinanceira>();
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Salva uma Composição de Capital Social e as suas informações do cadastro baseado no conteúdo de seu par da propriedade
        /// </summary>
        public void Salvar()
        {
            //atualiza a pendência de preenchimento do quadro como verdadeiro
            AtualizarPendenciaDocumento(true, false, _documento);
            
            // Writes the three slots in one data-access scope. A slot is written only when its
            // flag for the document's type is set, so slots of the other document type are
            // skipped.
            using (ComposicaoCapitalDemonstracaoFinanceiraDados d = new ComposicaoCapitalDemonstracaoFinanceiraDados(this.Database, ASSINATURA_COMPOSICAO_CAPITAL_SOCIAL))
            {
                // Either Um flag qualifies. A slot whose flags are both false is skipped even if
                // it holds data, so values set or imported into it are not stored by this call.
                if (_existeTrimestreAtual || _existeUltimoExercicioSocial)
                {
                    // An identifier of 0 marks a record not yet stored, so it is inserted; any
                    // other value updates the existing row. The reuse and import paths reset
                    // identifiers to 0 so that they insert.
                    if (_composicaoCapitalSocialUm.NumeroIdentificacaoComposicaoCapitalSocial == 0)
                    {
                        // A new record is inserted only when it carries a real period number. A
                        // blank slot whose period lookup gave 0 is never inserted.
                        if (_composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo > 0)
                        {
                            // The key returned by the insert is written back to the slot, so a
                            // second Salvar on the same instance updates that row. For example, if
                            // the insert returns 41, the next call sees 41 and goes to Atualizar
                            // instead of inserting a second row.
                            _composicaoCapitalSocialUm.NumeroIdentificacaoComposicaoCapitalSocial = d.Salvar(_composicaoCapitalSocialUm);
                        }
                    }
                    else
                    {
                        // The update is chosen from the key alone. A slot that still carries a key
                        // copied from another document's row would update that row, which is why
                        // the reuse and import paths zero the keys first.
                        d.Atualizar(_composicaoCapitalSocialUm);
                    }
                }               
                
                // Dois follows the same insert-or-update rule as Um, under the ITR prior year-end
                // flag or the DFP penultimate flag.
                if (_existeExercicioAnterior || _existePenultimoExercicioSocial)
                {
                    if (_composicaoCapitalSocialDois.NumeroIdentificacaoComposicaoCapitalSocial == 0)
                    {
                        if (_composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo > 0)
                        {
                            // Dois insert; as for Um, the new key is kept so that later saves
                            // update instead of inserting again.
                            _composicaoCapitalSocialDois.NumeroIdentificacaoComposicaoCapitalSocial = d.Salvar(_composicaoCapitalSocialDois);
                        }
                    }
                    else
                    {
                        // Dois update by its current key.
                        d.Atualizar(_composicaoCapitalSocialDois);
                    }
                }

                // Tres follows the same rule under the ITR prior-year quarter flag or the DFP
                // antepenultimate flag. The three blocks run in order, so an exception from one
                // write leaves the later slots unwritten.
                if (_existeTrimestreExercicioAnterior || _existeAntepenultimoExercicioSocial)
                {
                    if (_composicaoCapitalSocialTres.NumeroIdentificacaoComposicaoCapitalSocial == 0)
                    {
                        if (_composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo > 0)
                        {
                            // Tres insert with the new key written back to the slot.
                            _composicaoCapitalSocialTres.NumeroIdentificacaoComposicaoCapitalSocial = d.Salvar(_composicaoCapitalSocialTres);
                        }
                    }
                    else
                    {
                        // Tres update by its current key.
                        d.Atualizar(_composicaoCapitalSocialTres);
                    }
                }
            }
        }
        /// <summary>
        /// Loads the stored rows of this document into the list and into the matching slots.
        /// Periods are resolved through the onlyEnet lookup, so the slots carry full period data
        /// such as DataFimPeriodo, which VerificarErros formats.
        /// </summary>
        public void ListarEnet()
        {
            // One data-access object serves the whole read, and all period lookups below run while
            // it is open; it is disposed when the using block ends, after the fallbacks.
            using (ComposicaoCapitalDemonstracaoFinanceiraDados d = new ComposicaoCapitalDemonstracaoFinanceiraDados(this.Database, ASSINATURA_COMPOSICAO_CAPITAL_SOCIAL))
            {
                // Every stored row goes into the list whatever its period. Only rows whose period
                // matches a slot of the document type are copied into Um, Dois or Tres.
                foreach (ComposicaoCapitalSocialDemonstracaoFinanceira composicaoCapitalSocialDemonstracaoFinanceira in d.Listar(_documento.NumeroSequencialDocumento))
                {
                    // The row is added before any type test, so rows of a document that is neither
                    // ITR nor DFP, or rows with an unmatched period, still count for
                    // VerificarErros and are written by ExportarXml.
                    _listaComposicaoCapitalSocialDemonstracaoFinanceira.Add(composicaoCapitalSocialDemonstracaoFinanceira);

                    //somente para DOCUMENTO ITR
                    if (_documento.CodigoTipoDocumento == (int)TipoDocumentos.ITR)
                    {
                        // If two stored rows carry the same period number, the later one read
                        // rebuilds the slot and replaces the earlier values; both stay in the
                        // list.
                        if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoTrimestreAtual)
                        {
                            // A fresh record is built instead of keeping the list item, so later
                            // edits through the setters change the slot but not the list that
                            // ExportarXml serializes.
                            _composicaoCapitalSocialUm = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                            _composicaoCapitalSocialUm.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                            // Keeping the stored key is what makes a Salvar after loading update
                            // this row rather than insert a new one.
                            _composicaoCapitalSocialUm.NumeroIdentificacaoComposicaoCapitalSocial = composicaoCapitalSocialDemonstracaoFinanceira.NumeroIdentificacaoComposicaoCapitalSocial;
                            // Resolves the full period rather than copying only its number, so the
                            // slot holds the period's dates as well.
                            PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento, true);
                            // Only the row's period number is passed to the lookup; the slot gets
                            // whatever period object Selecionar returns in place of the one on the
                            // row.
                            _composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira =
                                periodoNegocios.Selecionar(composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
                            // Exactly six counts are copied here and in every other mapping block.
                            // No setter runs while loading, so stored values that break a rule
                            // load without error and show up only in VerificarErros.
                            _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                            _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                            // The stored total is copied as it is, not recomputed, so a stored
                            // total that differs from ordinary plus preferred stays in the slot.
                            _composicaoCapitalSocialUm.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                            _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                            _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                            _composicaoCapitalSocialUm.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                        }
                        else if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoExercicioAnterior)
                        {
                            // Period 3 on an ITR document is the prior year-end column, rebuilt
                            // into Dois the same way as Um.
                            _composicaoCapitalSocialDois = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                            _composicaoCapitalSocialDois.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                            _composicaoCapitalSocialDois.NumeroIdentificacaoComposicaoCapitalSocial = composicaoCapitalSocialDemonstracaoFinanceira.NumeroIdentificacaoComposicaoCapitalSocial;
                            // This branch resolves the period through the default lookup, while
                            // the other mapping branches of ListarEnet pass true for the onlyEnet
                            // variant.
                            PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                            _composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira =
                                periodoNegocios.Selecionar(composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
                            _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                            _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                            _composicaoCapitalSocialDois.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                            _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                            _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                            _composicaoCapitalSocialDois.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                        }
                        else if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoTrimestreExercicioAnterior)
                        {
                            // Period 5 on an ITR document fills Tres. Together with 2 and 3 it
                            // covers the ITR set; any other number leaves the row only in the
                            // list.
                            _composicaoCapitalSocialTres = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                            _composicaoCapitalSocialTres.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                            _composicaoCapitalSocialTres.NumeroIdentificacaoComposicaoCapitalSocial = composicaoCapitalSocialDemonstracaoFinanceira.NumeroIdentificacaoComposicaoCapitalSocial;
                            PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento, true);
                            _composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira =
                                periodoNegocios.Selecionar(composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
                            _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                            _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                            _composicaoCapitalSocialTres.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                            _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                            _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                            _composicaoCapitalSocialTres.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                        }
                    }

                    //somente para DOCUMENTO DFP
                    else if (_documento.CodigoTipoDocumento == (int)TipoDocumentos.DFP)
                    {
                        // DFP last year, period 1, fills Um. This branch is an else-if after the
                        // ITR one, so a document is mapped by at most one set of numbers.
                        if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoUltimoExercicioSocial)
                        {
                            _composicaoCapitalSocialUm = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                            _composicaoCapitalSocialUm.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                            _composicaoCapitalSocialUm.NumeroIdentificacaoComposicaoCapitalSocial = composicaoCapitalSocialDemonstracaoFinanceira.NumeroIdentificacaoComposicaoCapitalSocial;
                            PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento, true);
                            _composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira =
                                periodoNegocios.Selecionar(composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
                            _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                            _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                            _composicaoCapitalSocialUm.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                            _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                            _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                            _composicaoCapitalSocialUm.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                        }
                        else if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoPenultimoExercicioSocial)
                        {
                            // The number 2 that fills Um on an ITR document fills Dois here,
                            // because this branch runs only for a DFP document.
                            _composicaoCapitalSocialDois = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                            _composicaoCapitalSocialDois.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                            _composicaoCapitalSocialDois.NumeroIdentificacaoComposicaoCapitalSocial = composicaoCapitalSocialDemonstracaoFinanceira.NumeroIdentificacaoComposicaoCapitalSocial;
                            PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento, true);
                            _composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira =
                                periodoNegocios.Selecionar(composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
                            _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                            _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                            _composicaoCapitalSocialDois.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                            _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                            _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                            _composicaoCapitalSocialDois.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                        }
                        else if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoAntepenultimoExercicioSocial)
                        {
                            // DFP period 3 fills Tres; the same number on an ITR document would
                            // have gone to Dois.
                            _composicaoCapitalSocialTres = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                            _composicaoCapitalSocialTres.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                            _composicaoCapitalSocialTres.NumeroIdentificacaoComposicaoCapitalSocial = composicaoCapitalSocialDemonstracaoFinanceira.NumeroIdentificacaoComposicaoCapitalSocial;
                            PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento, true);
                            _composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira =
                                periodoNegocios.Selecionar(composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
                            _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                            _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                            _composicaoCapitalSocialTres.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                            _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                            _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                            _composicaoCapitalSocialTres.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                        }
                    }
                }

                // Fallbacks for periods that exist but have no stored row. Each creates a blank
                // slot tied to this document and period, so the getters and setters do not meet
                // null. Only null slots are replaced, so loaded data is never overwritten.
                if (_existeTrimestreExercicioAnterior && _composicaoCapitalSocialTres == null)
                {
                    // A blank record gets no copied key and no counts, so both are whatever a new
                    // record holds; getters and VerificarErros see those values just as they would
                    // stored counts.
                    _composicaoCapitalSocialTres = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                    // The document number comes from _documento because there is no stored row to
                    // copy it from.
                    _composicaoCapitalSocialTres.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento, true);
                    // Resolved from the constant period number through the onlyEnet lookup, so
                    // even a blank slot can carry period data such as the end date that
                    // VerificarErros formats.
                    _composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira =
                        periodoNegocios.Selecionar(_numeroPeriodoTrimestreExercicioAnterior);
                }
                // The ITR Dois blank is made only when its flag is set and no stored period 3 row
                // already filled Dois.
                if (_existeExercicioAnterior && _composicaoCapitalSocialDois == null)
                {
                    _composicaoCapitalSocialDois = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                    _composicaoCapitalSocialDois.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento, true);
                    _composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira =
                        periodoNegocios.Selecionar(_numeroPeriodoExercicioAnterior);
                }
                if (_existeTrimestreAtual && _composicaoCapitalSocialUm == null)
                {
                    // Blank Um for an ITR document, tied to period 2 through the onlyEnet lookup.
                    _composicaoCapitalSocialUm = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                    _composicaoCapitalSocialUm.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento, true);
                    _composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira =
                        periodoNegocios.Selecionar(_numeroPeriodoTrimestreAtual);
                }
                // The DFP fallbacks run after the ITR ones. Because each tests for null first, a
                // slot already created by an ITR fallback is left as it is.
                if (_existeAntepenultimoExercicioSocial && _composicaoCapitalSocialTres == null)
                {
                    _composicaoCapitalSocialTres = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                    _composicaoCapitalSocialTres.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento, true);
                    _composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira =
                        periodoNegocios.Selecionar(_numeroPeriodoAntepenultimoExercicioSocial);
                }
                // Blank Dois for a DFP document, tied to period 2; on an ITR document the same
                // number is used for Um's blank instead.
                if (_existePenultimoExercicioSocial && _composicaoCapitalSocialDois == null)
                {
                    _composicaoCapitalSocialDois = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                    _composicaoCapitalSocialDois.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento, true);
                    _composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira =
                        periodoNegocios.Selecionar(_numeroPeriodoPenultimoExercicioSocial);
                }
                // With neither Um flag set and no stored row for Um's period, Um stays null after
                // loading, and the Um getters, setters and Calcular methods then throw.
                if (_existeUltimoExercicioSocial && _composicaoCapitalSocialUm == null)
                {
                    _composicaoCapitalSocialUm = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                    _composicaoCapitalSocialUm.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento, true);
                    _composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira =
                        periodoNegocios.Selecionar(_numeroPeriodoUltimoExercicioSocial);
                }
            }
        }

        /// <summary>
        /// Lista as informações da consulta à base de dados
        /// </summary>        
        public void Listar()
        {
            // Same loading as ListarEnet but through the default period lookup. The list keeps
            // every stored row, and the slots keep copies.
            using (ComposicaoCapitalDemonstracaoFinanceiraDados d = new ComposicaoCapitalDemonstracaoFinanceiraDados(this.Database, ASSINATURA_COMPOSICAO_CAPITAL_SOCIAL))
            {
                // Rows are read by _documento's number, while the period lookups below use
                // _numeroSequencialDocumento; the document-based constructors derive both from the
                // same argument.
                foreach (ComposicaoCapitalSocialDemonstracaoFinanceira composicaoCapitalSocialDemonstracaoFinanceira in d.Listar(_documento.NumeroSequencialDocumento))
                {
                    // Appending happens whatever the document type, so a document that is neither
                    // ITR nor DFP can have a non-empty list with all slots null. VerificarErros
                    // then skips the no-rows report and also finds no slot to check.
                    _listaComposicaoCapitalSocialDemonstracaoFinanceira.Add(composicaoCapitalSocialDemonstracaoFinanceira);

                    //somente para DOCUMENTO ITR
                    if (_documento.CodigoTipoDocumento == (int)TipoDocumentos.ITR)
                    {
                        if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoTrimestreAtual)
                        {
                            _composicaoCapitalSocialUm = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                            _composicaoCapitalSocialUm.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                            _composicaoCapitalSocialUm.NumeroIdentificacaoComposicaoCapitalSocial = composicaoCapitalSocialDemonstracaoFinanceira.NumeroIdentificacaoComposicaoCapitalSocial;
                            // Default lookup throughout Listar, where ListarEnet uses the onlyEnet
                            // variant; the period object on the slot is whatever this lookup
                            // returns.
                            PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                            _composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira =
                                periodoNegocios.Selecionar(composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
                            // Counts are copied unchanged, including any that fail a rule; the
                            // setters play no part in loading.
                            _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                            _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                            _composicaoCapitalSocialUm.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                            _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                            _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                            _composicaoCapitalSocialUm.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                        }
                        else if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoExercicioAnterior)
                        {
                            // ITR period 3 rebuilds Dois; the stored key is kept so that Salvar
                            // updates this row.
                            _composicaoCapitalSocialDois = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                            _composicaoCapitalSocialDois.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                            _composicaoCapitalSocialDois.NumeroIdentificacaoComposicaoCapitalSocial = composicaoCapitalSocialDemonstracaoFinanceira.NumeroIdentificacaoComposicaoCapitalSocial;
                            PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                            _composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira =
                                periodoNegocios.Selecionar(composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
                            _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                            _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                            _composicaoCapitalSocialDois.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                            _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                            _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                            _composicaoCapitalSocialDois.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                        }
                        else if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoTrimestreExercicioAnterior)
                        {
                            // ITR period 5 rebuilds Tres. A later row with the same number would
                            // replace these values.
                            _composicaoCapitalSocialTres = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                            _composicaoCapitalSocialTres.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                            _composicaoCapitalSocialTres.NumeroIdentificacaoComposicaoCapitalSocial = composicaoCapitalSocialDemonstracaoFinanceira.NumeroIdentificacaoComposicaoCapitalSocial;
                            PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                            _composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira =
                                periodoNegocios.Selecionar(composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
                            _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                            _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                            _composicaoCapitalSocialTres.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                            _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                            _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                            _composicaoCapitalSocialTres.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                        }
                    }

                    //somente para DOCUMENTO DFP
                    else if (_documento.CodigoTipoDocumento == (int)TipoDocumentos.DFP)
                    {
                        // DFP period 1 rebuilds Um; this branch is reached only when the document
                        // is not ITR.
                        if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoUltimoExercicioSocial)
                        {
                            _composicaoCapitalSocialUm = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                            _composicaoCapitalSocialUm.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                            _composicaoCapitalSocialUm.NumeroIdentificacaoComposicaoCapitalSocial = composicaoCapitalSocialDemonstracaoFinanceira.NumeroIdentificacaoComposicaoCapitalSocial;
                            PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                            _composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira =
                                periodoNegocios.Selecionar(composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
                            _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                            _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                            _composicaoCapitalSocialUm.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                            _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                            _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                            _composicaoCapitalSocialUm.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                        }
                        else if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoPenultimoExercicioSocial)
                        {
                            // DFP period 2 rebuilds Dois, keeping its stored key.
                            _composicaoCapitalSocialDois = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                            _composicaoCapitalSocialDois.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                            _composicaoCapitalSocialDois.NumeroIdentificacaoComposicaoCapitalSocial = composicaoCapitalSocialDemonstracaoFinanceira.NumeroIdentificacaoComposicaoCapitalSocial;
                            PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                            _composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira =
                                periodoNegocios.Selecionar(composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
                            _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                            _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                            _composicaoCapitalSocialDois.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                            _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                            _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                            _composicaoCapitalSocialDois.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                        }
                        else if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoAntepenultimoExercicioSocial)
                        {
                            // DFP period 3 rebuilds Tres, keeping its stored key.
                            _composicaoCapitalSocialTres = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                            _composicaoCapitalSocialTres.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                            _composicaoCapitalSocialTres.NumeroIdentificacaoComposicaoCapitalSocial = composicaoCapitalSocialDemonstracaoFinanceira.NumeroIdentificacaoComposicaoCapitalSocial;
                            PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                            _composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira =
                                periodoNegocios.Selecionar(composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo);
                            _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                            _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                            _composicaoCapitalSocialTres.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                            _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                            _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                            _composicaoCapitalSocialTres.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                        }
                    }
                }

                // Blank slots for periods without data. Their identifier stays 0, so Salvar
                // inserts them once they carry a period number greater than zero.
                if (_existeTrimestreExercicioAnterior && _composicaoCapitalSocialTres == null)
                {
                    _composicaoCapitalSocialTres = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                    _composicaoCapitalSocialTres.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    // Blank slot periods in Listar also go through the default lookup, keyed by
                    // _numeroSequencialDocumento.
                    PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                    _composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira =
                        periodoNegocios.Selecionar(_numeroPeriodoTrimestreExercicioAnterior);
                }
                if (_existeExercicioAnterior && _composicaoCapitalSocialDois == null)
                {
                    _composicaoCapitalSocialDois = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                    _composicaoCapitalSocialDois.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                    _composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira =
                        periodoNegocios.Selecionar(_numeroPeriodoExercicioAnterior);
                }
                // Blank Um for ITR period 2 when no stored row filled it. Whether Salvar later
                // inserts it depends on the looked-up period number being above zero.
                if (_existeTrimestreAtual && _composicaoCapitalSocialUm == null)
                {
                    _composicaoCapitalSocialUm = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                    _composicaoCapitalSocialUm.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                    _composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira =
                        periodoNegocios.Selecionar(_numeroPeriodoTrimestreAtual);
                }
                // DFP blanks follow the ITR ones; the null test keeps any slot already filled.
                if (_existeAntepenultimoExercicioSocial && _composicaoCapitalSocialTres == null)
                {
                    _composicaoCapitalSocialTres = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                    _composicaoCapitalSocialTres.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                    _composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira =
                        periodoNegocios.Selecionar(_numeroPeriodoAntepenultimoExercicioSocial);
                }
                if (_existePenultimoExercicioSocial && _composicaoCapitalSocialDois == null)
                {
                    _composicaoCapitalSocialDois = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                    _composicaoCapitalSocialDois.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                    _composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira =
                        periodoNegocios.Selecionar(_numeroPeriodoPenultimoExercicioSocial);
                }
                // Last fallback: DFP Um for period 1. After this, a slot is null only if neither a
                // stored row nor a set flag produced it.
                if (_existeUltimoExercicioSocial && _composicaoCapitalSocialUm == null)
                {
                    _composicaoCapitalSocialUm = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                    _composicaoCapitalSocialUm.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento);
                    _composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira =
                        periodoNegocios.Selecionar(_numeroPeriodoUltimoExercicioSocial);
                }
            }
        }

        /// <summary>
        /// Lista as informações da consulta à base de dados
        /// </summary>        
        public void Listar(long numeroSequencialDocumento)
        {
            // Reads a second document, the source, while this instance keeps its own _documento
            // and flags as the target. ReaproveitarFormularioITRDFP calls this after setting both.
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            Documento documentoReferencia = new Documento();

            // The type of the source document, not of this one, decides how its rows are mapped to
            // slots.
            documentoReferencia = documentoNegocios.Selecionar(numeroSequencialDocumento);

            // One data-access object reads the source rows; this overload performs no period
            // lookups at all.
            using (ComposicaoCapitalDemonstracaoFinanceiraDados d = new ComposicaoCapitalDemonstracaoFinanceiraDados(this.Database, ASSINATURA_COMPOSICAO_CAPITAL_SOCIAL))
            {
                // Stored identifiers are copied as they are. The caller must reset them to 0
                // before saving, or Salvar would update the source document's rows.
                foreach (ComposicaoCapitalSocialDemonstracaoFinanceira composicaoCapitalSocialDemonstracaoFinanceira in d.Listar(numeroSequencialDocumento))
                {
                    // Source rows are appended to this instance's list, so after the call
                    // ExportarXml writes the source document's rows and VerificarErros counts
                    // them.
                    _listaComposicaoCapitalSocialDemonstracaoFinanceira.Add(composicaoCapitalSocialDemonstracaoFinanceira);
                    //somente para DOCUMENTO ITR
                    if ((documentoReferencia.CodigoTipoDocumento == (int)TipoDocumentos.ITR))
                    {
                        // Rows are mapped by the source document's type. If source and target
                        // types differ, the copied slots follow the source mapping while the
                        // fallbacks below follow the target's flags.
                        if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoTrimestreAtual)
                        {
                            _composicaoCapitalSocialUm = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                            // The slot still names the source document after this copy; the caller
                            // must overwrite the number, as ReaproveitarFormularioITRDFP does
                            // right after loading.
                            _composicaoCapitalSocialUm.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                            _composicaoCapitalSocialUm.NumeroIdentificacaoComposicaoCapitalSocial = composicaoCapitalSocialDemonstracaoFinanceira.NumeroIdentificacaoComposicaoCapitalSocial;
                            // Unlike Listar and ListarEnet, only the period number is set and no
                            // lookup runs, so the slot's other period data stays as a new record
                            // holds it.
                            _composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo;
                            // The six counts come across unchanged, including totals that may not
                            // match their components.
                            _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                            _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                            _composicaoCapitalSocialUm.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                            _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                            _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                            _composicaoCapitalSocialUm.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                        }
                        else if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoExercicioAnterior)
                        {
                            // In ReaproveitarFormularioITRDFP this overload runs when the
                            // reference dates are equal, so an ITR period 3 row fills Dois with no
                            // column shift.
                            _composicaoCapitalSocialDois = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                            _composicaoCapitalSocialDois.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                            _composicaoCapitalSocialDois.NumeroIdentificacaoComposicaoCapitalSocial = composicaoCapitalSocialDemonstracaoFinanceira.NumeroIdentificacaoComposicaoCapitalSocial;
                            _composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo;
                            _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                            _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                            _composicaoCapitalSocialDois.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                            _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                            _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                            _composicaoCapitalSocialDois.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                        }
                        else if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoTrimestreExercicioAnterior)
                        {
                            // ITR source period 5 fills Tres unchanged.
                            _composicaoCapitalSocialTres = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                            _composicaoCapitalSocialTres.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                            _composicaoCapitalSocialTres.NumeroIdentificacaoComposicaoCapitalSocial = composicaoCapitalSocialDemonstracaoFinanceira.NumeroIdentificacaoComposicaoCapitalSocial;
                            _composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo;
                            _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                            _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                            _composicaoCapitalSocialTres.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                            _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                            _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                            _composicaoCapitalSocialTres.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                        }
                    }
                    // This is a separate if, not else-if, but both branches cannot match at once
                    // since the type is a single value.
                    if ((documentoReferencia.CodigoTipoDocumento == (int)TipoDocumentos.DFP))
                    {
                        if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoUltimoExercicioSocial)
                        {
                            // DFP source period 1 fills Um unchanged; ListarReaproveitamento moves
                            // the same row to Dois instead.
                            _composicaoCapitalSocialUm = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                            _composicaoCapitalSocialUm.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                            _composicaoCapitalSocialUm.NumeroIdentificacaoComposicaoCapitalSocial = composicaoCapitalSocialDemonstracaoFinanceira.NumeroIdentificacaoComposicaoCapitalSocial;
                            _composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo;
                            _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                            _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                            _composicaoCapitalSocialUm.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                            _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                            _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                            _composicaoCapitalSocialUm.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                        }
                        else if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoPenultimoExercicioSocial)
                        {
                            // DFP source period 2 fills Dois unchanged.
                            _composicaoCapitalSocialDois = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                            _composicaoCapitalSocialDois.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                            _composicaoCapitalSocialDois.NumeroIdentificacaoComposicaoCapitalSocial = composicaoCapitalSocialDemonstracaoFinanceira.NumeroIdentificacaoComposicaoCapitalSocial;
                            _composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo;
                            _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                            _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                            _composicaoCapitalSocialDois.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                            _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                            _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                            _composicaoCapitalSocialDois.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                        }
                        else if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoAntepenultimoExercicioSocial)
                        {
                            // DFP source period 3 fills Tres; ListarReaproveitamento drops this
                            // row instead.
                            _composicaoCapitalSocialTres = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                            _composicaoCapitalSocialTres.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                            _composicaoCapitalSocialTres.NumeroIdentificacaoComposicaoCapitalSocial = composicaoCapitalSocialDemonstracaoFinanceira.NumeroIdentificacaoComposicaoCapitalSocial;
                            _composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo;
                            _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                            _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                            _composicaoCapitalSocialTres.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                            _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                            _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                            _composicaoCapitalSocialTres.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                        }
                    }
                }

                // Blank slots are still added according to the flags of the target document. This
                // makes sure every period the new document has ends up with a slot even when the
                // source had no matching row.
                if (_existeTrimestreExercicioAnterior && _composicaoCapitalSocialTres == null)
                {
                    // Tres blank for an ITR target when the source gave no period 5 row.
                    _composicaoCapitalSocialTres = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                    // _documento here is the target, so blank slots name the target document while
                    // copied slots name the source until the caller overwrites them.
                    _composicaoCapitalSocialTres.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    // Only the constant number is set. Being above zero, it passes Salvar's insert
                    // test, so a flagged blank slot is inserted with the counts a new record
                    // holds. For example, a blank Tres with key 0 and period 5 goes to d.Salvar.
                    _composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoTrimestreExercicioAnterior;                    
                }
                if (_existeExercicioAnterior && _composicaoCapitalSocialDois == null)
                {
                    _composicaoCapitalSocialDois = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                    _composicaoCapitalSocialDois.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    _composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoExercicioAnterior;
                }
                // Um blank for an ITR target at period 2.
                if (_existeTrimestreAtual && _composicaoCapitalSocialUm == null)
                {
                    _composicaoCapitalSocialUm = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                    _composicaoCapitalSocialUm.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    _composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoTrimestreAtual;
                }
                // DFP blanks come after the ITR ones; each only fills a slot that is still null.
                if (_existeAntepenultimoExercicioSocial && _composicaoCapitalSocialTres == null)
                {
                    _composicaoCapitalSocialTres = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                    _composicaoCapitalSocialTres.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    _composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoAntepenultimoExercicioSocial;
                }
                if (_existePenultimoExercicioSocial && _composicaoCapitalSocialDois == null)
                {
                    _composicaoCapitalSocialDois = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                    _composicaoCapitalSocialDois.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    _composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoPenultimoExercicioSocial;
                }
                // DFP Um blank at period 1 when the source had no period 1 row.
                if (_existeUltimoExercicioSocial && _composicaoCapitalSocialUm == null)
                {
                    _composicaoCapitalSocialUm = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                    _composicaoCapitalSocialUm.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    _composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoUltimoExercicioSocial;
                }
            }
        }

        /// <summary>
        /// Lista as informações da consulta à base de dados
        /// </summary>        
        public void ListarReaproveitamento(long numeroSequencialDocumento, bool mesmoExSo)
        {
            // The source document is read for its type only; which branch runs is decided by
            // mesmoExSo from the caller, not by comparing dates here.
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            Documento documentoReferencia = new Documento();

            documentoReferencia = documentoNegocios.Selecionar(numeroSequencialDocumento);

            // One data-access object serves both branches and the fallbacks; no period lookups
            // run, so the slots carry period numbers only.
            using (ComposicaoCapitalDemonstracaoFinanceiraDados d = new ComposicaoCapitalDemonstracaoFinanceiraDados(this.Database, ASSINATURA_COMPOSICAO_CAPITAL_SOCIAL))
            {
                // Different year. The old figures become comparatives: an old ITR current quarter
                // becomes Tres, the same quarter of the prior year. An old DFP last year becomes
                // Dois and its penultimate year becomes Tres. The current column Um is always left
                // blank for new input.
                if (!mesmoExSo)
                {
                    // Every source row is appended to the list, but in this branch only ITR period
                    // 2 and DFP periods 1 and 2 are mapped into slots.
                    foreach (ComposicaoCapitalSocialDemonstracaoFinanceira composicaoCapitalSocialDemonstracaoFinanceira in d.Listar(numeroSequencialDocumento))
                    {
                        _listaComposicaoCapitalSocialDemonstracaoFinanceira.Add(composicaoCapitalSocialDemonstracaoFinanceira);
                        //somente para DOCUMENTO ITR
                        if ((documentoReferencia.CodigoTipoDocumento == (int)TipoDocumentos.ITR))
                        {
                            // Only the old current-quarter row is used for ITR. For example, an
                            // old ITR with 1000 ordinary shares at period 2 gives Tres with 1000
                            // at period 5, while Um and Dois start at zero.
                            if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoTrimestreAtual)   
                            {
                                // The source row's document number is copied here; the caller
                                // replaces it with the new document's number before saving.
                                _composicaoCapitalSocialTres = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                                _composicaoCapitalSocialTres.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                                // Key 0 is set here, and ReaproveitarFormularioITRDFP sets 0 again
                                // later, so Salvar inserts rather than updating the source row.
                                _composicaoCapitalSocialTres.NumeroIdentificacaoComposicaoCapitalSocial = 0;
                                // The period number is set to 5 directly with no lookup; the
                                // source's own period 2 is discarded.
                                _composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoTrimestreExercicioAnterior;
                                _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                                _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                                _composicaoCapitalSocialTres.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                                _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                                _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                                _composicaoCapitalSocialTres.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;

                                // Um and Dois are recreated blank inside this branch, so they
                                // exist here only when the source has a period 2 row; otherwise
                                // the fallbacks below decide whether they exist.
                                _composicaoCapitalSocialUm = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                                _composicaoCapitalSocialUm.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                                _composicaoCapitalSocialUm.NumeroIdentificacaoComposicaoCapitalSocial = 0;
                                // Blank Um keeps period 2 so that the new quarter is entered in
                                // the current column.
                                _composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoTrimestreAtual;

                                _composicaoCapitalSocialDois = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                                _composicaoCapitalSocialDois.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                                _composicaoCapitalSocialDois.NumeroIdentificacaoComposicaoCapitalSocial = 0;
                                // Blank Dois at period 3; in this different-year branch the
                                // source's period 3 row is not carried.
                                _composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoExercicioAnterior;
                            }
                        }
                        // A separate if rather than else-if; the source type is a single value, so
                        // at most one branch maps a row. Example: source rows 1, 2 and 3 with
                        // ordinary paid-in 900, 800 and 700 give Um blank, Dois 900 at period 2
                        // and Tres 800 at period 3, and 700 is dropped.
                        if ((documentoReferencia.CodigoTipoDocumento == (int)TipoDocumentos.DFP))
                        {
                            // For DFP the columns shift one year back. The old last year (1) fills
                            // Dois as penultimate (2), and the old penultimate (2) fills Tres as
                            // antepenultimate (3).
                            if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoUltimoExercicioSocial)
                            {
                                // Source period 1 becomes Dois with period 2 and a zero key.
                                _composicaoCapitalSocialDois = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                                _composicaoCapitalSocialDois.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                                _composicaoCapitalSocialDois.NumeroIdentificacaoComposicaoCapitalSocial = 0;
                                _composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoPenultimoExercicioSocial;
                                _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                                _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                                _composicaoCapitalSocialDois.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                                _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                                _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                                _composicaoCapitalSocialDois.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;

                                // Um is made blank with period 1 each time a period 1 row is met,
                                // leaving the current year empty for new input.
                                _composicaoCapitalSocialUm = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                                _composicaoCapitalSocialUm.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                                _composicaoCapitalSocialUm.NumeroIdentificacaoComposicaoCapitalSocial = 0;
                                _composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoUltimoExercicioSocial;
                            }
                            else if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoPenultimoExercicioSocial)
                            {
                                // Source period 2 becomes Tres with period 3. A source period 3
                                // row matches neither branch and is not carried.
                                _composicaoCapitalSocialTres = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                                _composicaoCapitalSocialTres.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                                _composicaoCapitalSocialTres.NumeroIdentificacaoComposicaoCapitalSocial = 0;
                                _composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoAntepenultimoExercicioSocial;
                                _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                                _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                                _composicaoCapitalSocialTres.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                                _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                                _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                                _composicaoCapitalSocialTres.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                            }
                        }
                    }
                }
                else
                {
                    // Same year. For ITR, only the prior year-end column (period 3) carries over,
                    // unchanged in meaning; Um and Tres start blank. The DFP branch shifts columns
                    // just as in the different-year case.
                    foreach (ComposicaoCapitalSocialDemonstracaoFinanceira composicaoCapitalSocialDemonstracaoFinanceira in d.Listar(numeroSequencialDocumento))
                    {
                        // Same-year branch; rows are still appended to the list in full.
                        _listaComposicaoCapitalSocialDemonstracaoFinanceira.Add(composicaoCapitalSocialDemonstracaoFinanceira);
                        //somente para DOCUMENTO ITR
                        if ((documentoReferencia.CodigoTipoDocumento == (int)TipoDocumentos.ITR))
                        {
                            // Only period 3 of an ITR source is mapped here; its period 2 and
                            // period 5 rows are ignored for the slots. Example: a source period 3
                            // row with ordinary paid-in 1200 gives Dois 1200 at period 3, with Um
                            // and Tres blank.
                            if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoExercicioAnterior)
                            {
                                _composicaoCapitalSocialDois = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                                _composicaoCapitalSocialDois.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                                _composicaoCapitalSocialDois.NumeroIdentificacaoComposicaoCapitalSocial = 0;
                                _composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoExercicioAnterior;
                                _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                                _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                                _composicaoCapitalSocialDois.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                                _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                                _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                                _composicaoCapitalSocialDois.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;

                                // Um blank at period 2, built only when the source has a period 3
                                // row.
                                _composicaoCapitalSocialUm = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                                _composicaoCapitalSocialUm.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                                _composicaoCapitalSocialUm.NumeroIdentificacaoComposicaoCapitalSocial = 0;
                                _composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoTrimestreAtual;

                                // Tres blank at period 5, built in the same step.
                                _composicaoCapitalSocialTres = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                                _composicaoCapitalSocialTres.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                                _composicaoCapitalSocialTres.NumeroIdentificacaoComposicaoCapitalSocial = 0;
                                _composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoTrimestreExercicioAnterior;
                            }
                        }
                        // The DFP mapping in this branch is identical to the different-year
                        // branch, so mesmoExSo changes only the ITR handling.
                        if ((documentoReferencia.CodigoTipoDocumento == (int)TipoDocumentos.DFP))
                        {
                            if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoUltimoExercicioSocial)
                            {
                                // Source last year moves to Dois as period 2, as in the other
                                // branch.
                                _composicaoCapitalSocialDois = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                                _composicaoCapitalSocialDois.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                                _composicaoCapitalSocialDois.NumeroIdentificacaoComposicaoCapitalSocial = 0;
                                _composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoPenultimoExercicioSocial;
                                _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                                _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                                _composicaoCapitalSocialDois.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                                _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                                _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                                _composicaoCapitalSocialDois.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;

                                _composicaoCapitalSocialUm = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                                _composicaoCapitalSocialUm.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                                _composicaoCapitalSocialUm.NumeroIdentificacaoComposicaoCapitalSocial = 0;
                                _composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoUltimoExercicioSocial;
                            }
                            else if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoPenultimoExercicioSocial)
                            {
                                // Source penultimate year moves to Tres as period 3.
                                _composicaoCapitalSocialTres = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                                _composicaoCapitalSocialTres.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento;
                                _composicaoCapitalSocialTres.NumeroIdentificacaoComposicaoCapitalSocial = 0;
                                _composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoAntepenultimoExercicioSocial;
                                _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                                _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                                _composicaoCapitalSocialTres.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                                _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                                _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                                _composicaoCapitalSocialTres.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                            }
                        }
                    }
                }

                // Any slot still null after copying is created blank from the target document's
                // flags. This guarantees the non-null slots that ReaproveitarFormularioITRDFP
                // dereferences right after this call.
                if (_existeTrimestreExercicioAnterior && _composicaoCapitalSocialTres == null)
                {
                    // Reached when no mapped row created Tres. For example, in the different-year
                    // branch an ITR source without a period 2 row leaves all three slots null
                    // until these blocks.
                    _composicaoCapitalSocialTres = new ComposicaoCapitalSocialDemonstracaoFinanceira();
                    _composicaoCapitalSocialTres.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    _composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoTrimestreExercicioAnterior;
                }
				// Dois blank for an ITR target at period 3 when nothing above created it.
				if (_existeExercicioAnterior && _composicaoCapitalSocialDois == null)
				{
					_composicaoCapitalSocialDois = new ComposicaoCapitalSocialDemonstracaoFinanceira();
					_composicaoCapitalSocialDois.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    _composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoExercicioAnterior;
				}
				// Um blank for an ITR target at period 2.
				if (_existeTrimestreAtual && _composicaoCapitalSocialUm == null)
				{
					_composicaoCapitalSocialUm = new ComposicaoCapitalSocialDemonstracaoFinanceira();
					_composicaoCapitalSocialUm.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    _composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoTrimestreAtual;
				}
				// DFP blanks follow; each fills only a slot that is still null.
				if (_existeAntepenultimoExercicioSocial && _composicaoCapitalSocialTres == null)
				{
					_composicaoCapitalSocialTres = new ComposicaoCapitalSocialDemonstracaoFinanceira();
					_composicaoCapitalSocialTres.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    _composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoAntepenultimoExercicioSocial;
				}
				if (_existePenultimoExercicioSocial && _composicaoCapitalSocialDois == null)
				{
					_composicaoCapitalSocialDois = new ComposicaoCapitalSocialDemonstracaoFinanceira();
					_composicaoCapitalSocialDois.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    _composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoPenultimoExercicioSocial;
				}
				// DFP Um blank at period 1. After this block a slot remains null only when neither
				// a mapped row nor a set flag produced it.
				if (_existeUltimoExercicioSocial && _composicaoCapitalSocialUm == null)
				{
					_composicaoCapitalSocialUm = new ComposicaoCapitalSocialDemonstracaoFinanceira();
					_composicaoCapitalSocialUm.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    _composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = _numeroPeriodoUltimoExercicioSocial;
				}
            }
        }

        /// <summary>
        /// Stores the value before validating, so a rejected value stays in the slot after the
        /// exception. VerificarErros depends on this store-then-check order: it re-submits stored
        /// values to collect errors. Zero and negative counts are rejected.
        /// </summary>
        public void AtribuirQuantidadeAcoesOrdinariasCapitalIntegralizadoUm(long valor)
        {
            // Without the ITR Um flag this block is skipped and the DFP block decides. With
            // neither flag the value is discarded and nothing is thrown, so the call returns
            // normally for a slot that was not changed.
            if (_existeTrimestreAtual)
            {
                // A rejected 0 or negative value stays in the slot, so a Salvar after the caught
                // exception would write it.
                _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaCapitalIntegralizado = valor;
                // The rule is strictly positive: 1 passes, while 0 and -5 both throw the same
                // IGUAL_ZERO message.
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_ORDINARIAS_CAPITAL_INTEGRALIZADO_IGUAL_ZERO");
                }
            }

            // Not an else-if like the other Um setters. Since one document only sets ITR flags or
            // DFP flags, at most one of the two branches runs.
            if (_existeUltimoExercicioSocial)
            {
                // DFP branch with the same store-then-check steps.
                _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaCapitalIntegralizado = valor;
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_ORDINARIAS_CAPITAL_INTEGRALIZADO_IGUAL_ZERO");
                }
            }
        }


        /// <summary>
        /// Preferred paid-in shares must be greater than zero, like ordinary ones. The value is
        /// stored before the check.
        /// </summary>
        public void AtribuirQuantidadeAcoesPreferenciaisCapitalIntegralizadoUm(long valor)
        {
            // ITR flag first; the else-if means the DFP branch runs only when the ITR Um flag is
            // false.
            if (_existeTrimestreAtual)
            {
                _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialCapitalIntegralizado = valor;
                if (valor <= 0)
                {
                    // Same IGUAL_ZERO rule as ordinary shares; a count of 0 preferred shares is
                    // rejected, not taken as none.
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_PREFERENCIAIS_CAPITAL_INTEGRALIZADO_IGUAL_ZERO");
                }
            }
            else if (_existeUltimoExercicioSocial)
            {
                // DFP branch with the same rule.
                _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialCapitalIntegralizado = valor;
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_PREFERENCIAIS_CAPITAL_INTEGRALIZADO_IGUAL_ZERO");
                }
            }
        }

        /// <summary>
        /// The total is not computed here; it is checked. It must equal ordinary plus preferred
        /// paid-in, for example 1000 + 500 = 1500. Any other value is stored and then rejected. The
        /// check runs even when no flag is set.
        /// </summary>
        public void AtribuirQuantidadeTotalAcoesCapitalIntegralizadoUm(long valor)
        {
            // The value is stored under whichever Um flag is set first. The sum check below runs
            // in every case, so with no flag it compares against the slot's old counts, and a null
            // Um throws from CalcularTotalCapitalUm.
            if (_existeTrimestreAtual)
            {
                _composicaoCapitalSocialUm.QuantidadeTotalAcaoCapitalIntegralizado = valor;
            }
            else if (_existeUltimoExercicioSocial)
            {
                _composicaoCapitalSocialUm.QuantidadeTotalAcaoCapitalIntegralizado = valor;
            }
            
			// The sum reads the current ordinary and preferred counts, so set those first.
			// Example: ordinary 700 and preferred 300 stored, then a total of 1000 passes and 990
			// throws NAO_CONFEREM.
			if (this.CalcularTotalCapitalUm() != valor)
            {
                throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_TOTAL_CAPITAL_INTEGRALIZADO_NAO_CONFEREM");
            }
        }

        /// <summary>
        /// Treasury ordinary shares must be positive and strictly below paid-in ordinary shares.
        /// For example, 30 passes against 1000, but 1000 does not. Set the paid-in count first, or
        /// the comparison uses the old value.
        /// </summary>
        public void AtribuirQuantidadeAcoesOrdinariasTesourariaUm(long valor)
        {
            // Store, positive test, then comparison, in that order; the first failing test decides
            // which exception type is thrown.
            if (_existeTrimestreAtual)
            {
                _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaTesouraria = valor;
                // Zero is caught here as ValorInvalidoExcecao before the comparison can raise the
                // plain Exception.
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_ORDINARIAS_TESOURARIA_IGUAL_ZERO");
                }
                if (_composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaTesouraria >=
                    _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaCapitalIntegralizado)
                {
                    // Thrown as a plain Exception, not ValorInvalidoExcecao. VerificarErros maps
                    // the two to different error types (Obrigatoriedade versus Duplicidade), so
                    // changing the exception class changes how the error is reported.
                    throw new Exception("QUANTIDADE_ACOES_ORDINARIAS_TESOURARIA_DEVE_SER_MENOR_CAPITAL_INTEGRALIZADO");
                }
            }
            else if (_existeUltimoExercicioSocial)
            {
                // DFP branch with the same two tests.
                _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaTesouraria = valor;
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_ORDINARIAS_TESOURARIA_IGUAL_ZERO");
                }
                if (_composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaTesouraria >=
                    _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaCapitalIntegralizado)
                {
                    throw new Exception("QUANTIDADE_ACOES_ORDINARIAS_TESOURARIA_DEVE_SER_MENOR_CAPITAL_INTEGRALIZADO");
                }
            }
        }

        /// <summary>
        /// Same rule for preferred shares: greater than zero and strictly below preferred paid-in.
        /// For example, 20 against 500 passes.
        /// </summary>
        public void AtribuirQuantidadeAcoesPreferenciaisTesourariaUm(long valor)
        {
            // With 0 preferred paid-in no value passes: 0 fails the positive test, and any
            // positive value is at or above 0 and fails the comparison.
            if (_existeTrimestreAtual)
            {
                _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialTesouraria = valor;
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_PREFERENCIAIS_TESOURARIA_IGUAL_ZERO");
                }
                // Strictly below: 500 treasury against 500 paid-in throws, while 499 passes.
                if (_composicaoCapitalSocialUm.QuantidadeAcaoPreferencialTesouraria >=
                   _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialCapitalIntegralizado)
                {
                    throw new Exception("QUANTIDADE_ACOES_PREFERENCIAIS_TESOURARIA_DEVE_SER_MENOR_CAPITAL_INTEGRALIZADO");
                }

            }
            else if (_existeUltimoExercicioSocial)
            {
                // DFP branch with the same two tests.
                _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialTesouraria = valor;
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_PREFERENCIAIS_TESOURARIA_IGUAL_ZERO");
                }
                if (_composicaoCapitalSocialUm.QuantidadeAcaoPreferencialTesouraria >=
                   _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialCapitalIntegralizado)
                {
                    throw new Exception("QUANTIDADE_ACOES_PREFERENCIAIS_TESOURARIA_DEVE_SER_MENOR_CAPITAL_INTEGRALIZADO");
                }
            }
        }

        /// <summary>
        /// Total treasury must be strictly below total paid-in and must also equal ordinary plus
        /// preferred treasury. For example, 30 + 20 = 50, and 50 is below 1500. Fill the components
        /// and the paid-in total first.
        /// </summary>
        public void AtribuirQuantidadeTotalAcoesTesourariaUm(long valor)
        {
            // The comparison with total paid-in sits inside the flag branches; the sum check at
            // the end runs whatever the flags.
            if (_existeTrimestreAtual)
            {
                _composicaoCapitalSocialUm.QuantidadeTotalAcaoTesouraria = valor;
                // Compares with the stored total paid-in, not with CalcularTotalCapitalUm.
                // Example: stored total paid-in 1500 and total treasury 1500 throws
                // DEVE_SER_MENOR, while 49 passes this test.
                if (_composicaoCapitalSocialUm.QuantidadeTotalAcaoTesouraria >= _composicaoCapitalSocialUm.QuantidadeTotalAcaoCapitalIntegralizado)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_TOTAL_TESOURARIA_DEVE_SER_MENOR_CAPITAL_INTEGRALIZADO");
                }
            }
            else if (_existeUltimoExercicioSocial)
            {
                _composicaoCapitalSocialUm.QuantidadeTotalAcaoTesouraria = valor;
                if (_composicaoCapitalSocialUm.QuantidadeTotalAcaoTesouraria >= _composicaoCapitalSocialUm.QuantidadeTotalAcaoCapitalIntegralizado)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_TOTAL_TESOURARIA_DEVE_SER_MENOR_CAPITAL_INTEGRALIZADO");
                }
            }

			// Sum check on the components. Example: ordinary treasury 40 and preferred treasury 10
			// make 50, so 50 passes and 60 throws NAO_CONFEREM. A value that failed the comparison
			// above never reaches this test. Neither test requires a positive total, so 0 passes
			// when both components are 0 and total paid-in is above 0.
			if (this.CalcularTotalTesourariaUm() != valor)
            {
                throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_TOTAL_TESOURARIA_NAO_CONFEREM");
            }
        }

        /// <summary>
        /// Same rules as the Um setter, applied to slot Dois, which is used for the prior year-end
        /// (ITR) or the penultimate year (DFP).
        /// </summary>
        public void AtribuirQuantidadeAcoesOrdinariasCapitalIntegralizadoDois(long valor)
        {
            // Two separate ifs instead of else-if. If both Dois flags were set, the value would be
            // stored and tested twice with the same outcome.
            if (_existeExercicioAnterior)
            {
                _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaCapitalIntegralizado = valor;
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_ORDINARIAS_CAPITAL_INTEGRALIZADO_IGUAL_ZERO");
                }
            }
            // DFP penultimate branch of the same rule.
            if (_existePenultimoExercicioSocial)
            {
                _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaCapitalIntegralizado = valor;
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_ORDINARIAS_CAPITAL_INTEGRALIZADO_IGUAL_ZERO");
                }
            }
        }


        /// <summary>
        /// Stores a preferred paid-in count in Dois and rejects zero or negative values, under
        /// either Dois flag. With neither flag the call does nothing, so VerificarErros raises
        /// nothing for Dois preferred paid-in in that case.
        /// </summary>
        public void AtribuirQuantidadeAcoesPreferenciaisCapitalIntegralizadoDois(long valor)
        {
            if (_existeExercicioAnterior)
            {
                _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialCapitalIntegralizado = valor;
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_PREFERENCIAIS_CAPITAL_INTEGRALIZADO_IGUAL_ZERO");
                }
            }
            if (_existePenultimoExercicioSocial)
            {
                _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialCapitalIntegralizado = valor;
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_PREFERENCIAIS_CAPITAL_INTEGRALIZADO_IGUAL_ZERO");
                }
            }
        }

        /// <summary>
        /// Dois total paid-in must equal CalcularTotalCapitalDois, for example 800 + 200 = 1000.
        /// </summary>
        public void AtribuirQuantidadeTotalAcoesCapitalIntegralizadoDois(long valor)
        {
            // Either flag stores the total. The check after both ifs reads Dois whatever the
            // flags, so it needs a non-null Dois.
            if (_existeExercicioAnterior)
            {
                _composicaoCapitalSocialDois.QuantidadeTotalAcaoCapitalIntegralizado = valor;
            }
            if (_existePenultimoExercicioSocial)
            {
                _composicaoCapitalSocialDois.QuantidadeTotalAcaoCapitalIntegralizado = valor;
            }
            
            if (this.CalcularTotalCapitalDois() != valor)
            {
                throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_TOTAL_CAPITAL_INTEGRALIZADO_NAO_CONFEREM");
            }
        }

        /// <summary>
        /// Dois treasury ordinary shares must be positive and below Dois paid-in ordinary shares.
        /// The plain Exception again maps to Obrigatoriedade in VerificarErros.
        /// </summary>
        public void AtribuirQuantidadeAcoesOrdinariasTesourariaDois(long valor)
        {
            // Same three-step order as the Um version. With the positive test first, a zero is
            // classed Duplicidade by VerificarErros even when paid-in is also zero.
            if (_existeExercicioAnterior)
            {
                _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaTesouraria = valor;
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_ORDINARIAS_TESOURARIA_IGUAL_ZERO");
                }
                // Example: Dois ordinary paid-in 800, then treasury 799 passes and 800 throws.
                if (_composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaTesouraria >=
                    _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaCapitalIntegralizado)
                {
                    throw new Exception("QUANTIDADE_ACOES_ORDINARIAS_TESOURARIA_DEVE_SER_MENOR_CAPITAL_INTEGRALIZADO");
                }
            }
            // DFP penultimate branch with the same two tests.
            if (_existePenultimoExercicioSocial)
            {
                _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaTesouraria = valor;
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_ORDINARIAS_TESOURARIA_IGUAL_ZERO");
                }
                if (_composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaTesouraria >=
                    _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaCapitalIntegralizado)
                {
                    throw new Exception("QUANTIDADE_ACOES_ORDINARIAS_TESOURARIA_DEVE_SER_MENOR_CAPITAL_INTEGRALIZADO");
                }
            }
        }

        /// <summary>
        /// Stores Dois preferred treasury and applies the positive and strictly-below tests against
        /// Dois preferred paid-in, under either Dois flag. Like the Um version, a Dois with 0
        /// preferred paid-in accepts no value.
        /// </summary>
        public void AtribuirQuantidadeAcoesPreferenciaisTesourariaDois(long valor)
        {
            if (_existeExercicioAnterior)
            {
                _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialTesouraria = valor;
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_PREFERENCIAIS_TESOURARIA_IGUAL_ZERO");
                }
                // Example: Dois preferred paid-in 200, then treasury 20 passes and 200 throws.
                if (_composicaoCapitalSocialDois.QuantidadeAcaoPreferencialTesouraria >=
                   _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialCapitalIntegralizado)
                {
                    throw new Exception("QUANTIDADE_ACOES_PREFERENCIAIS_TESOURARIA_DEVE_SER_MENOR_CAPITAL_INTEGRALIZADO");
                }
            }
            if (_existePenultimoExercicioSocial)
            {
                _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialTesouraria = valor;
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_PREFERENCIAIS_TESOURARIA_IGUAL_ZERO");
                }
                if (_composicaoCapitalSocialDois.QuantidadeAcaoPreferencialTesouraria >=
                   _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialCapitalIntegralizado)
                {
                    throw new Exception("QUANTIDADE_ACOES_PREFERENCIAIS_TESOURARIA_DEVE_SER_MENOR_CAPITAL_INTEGRALIZADO");
                }
            }
        }

        /// <summary>
        /// Dois total treasury must be below Dois total paid-in and equal to the sum of its
        /// components.
        /// </summary>
        public void AtribuirQuantidadeTotalAcoesTesourariaDois(long valor)
        {
            // Comparison inside each flag branch; a stored value of 0 passes it whenever total
            // paid-in is above 0.
            if (_existeExercicioAnterior)
            {
               _composicaoCapitalSocialDois.QuantidadeTotalAcaoTesouraria = valor;
               if (_composicaoCapitalSocialDois.QuantidadeTotalAcaoTesouraria >=
                   _composicaoCapitalSocialDois.QuantidadeTotalAcaoCapitalIntegralizado)
               {
                   throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_TOTAL_TESOURARIA_DEVE_SER_MENOR_CAPITAL_INTEGRALIZADO");
               }
            }
            if (_existePenultimoExercicioSocial)
            {
                _composicaoCapitalSocialDois.QuantidadeTotalAcaoTesouraria = valor;
                if (_composicaoCapitalSocialDois.QuantidadeTotalAcaoTesouraria >=
                    _composicaoCapitalSocialDois.QuantidadeTotalAcaoCapitalIntegralizado)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_TOTAL_TESOURARIA_DEVE_SER_MENOR_CAPITAL_INTEGRALIZADO");
                }
            }

			// Sum check outside the flags; it needs Dois non-null even when no Dois flag is set.
			if (this.CalcularTotalTesourariaDois() != valor)
            {
                throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_TOTAL_TESOURARIA_NAO_CONFEREM");
            }
        }

        /// <summary>
        /// Slot Tres, used for the same quarter of the prior year (ITR) or the antepenultimate year
        /// (DFP). The value must be greater than zero.
        /// </summary>
        public void AtribuirQuantidadeAcoesOrdinariasCapitalIntegralizadoTres(long valor)
        {
            // Tres ordinary paid-in, with the two flags tested separately as in Dois.
            if (_existeTrimestreExercicioAnterior)
            {
                _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaCapitalIntegralizado = valor;
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_ORDINARIAS_CAPITAL_INTEGRALIZADO_IGUAL_ZERO");
                }
            }
            // DFP antepenultimate branch of the same rule.
            if (_existeAntepenultimoExercicioSocial)
            {
                _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaCapitalIntegralizado = valor;
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_ORDINARIAS_CAPITAL_INTEGRALIZADO_IGUAL_ZERO");
                }
            }
        }


        /// <summary>
        /// Stores Tres preferred paid-in and rejects zero or negative values under either Tres
        /// flag; with neither flag the call has no effect.
        /// </summary>
        public void AtribuirQuantidadeAcoesPreferenciaisCapitalIntegralizadoTres(long valor)
        {
            if (_existeTrimestreExercicioAnterior)
            {
                _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialCapitalIntegralizado = valor;
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_PREFERENCIAIS_CAPITAL_INTEGRALIZADO_IGUAL_ZERO");
                }
            }
            if (_existeAntepenultimoExercicioSocial)
            {
                _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialCapitalIntegralizado = valor;
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_PREFERENCIAIS_CAPITAL_INTEGRALIZADO_IGUAL_ZERO");
                }
            }
        }

        /// <summary>
        /// Tres total paid-in must equal ordinary plus preferred paid-in of Tres.
        /// </summary>
        public void AtribuirQuantidadeTotalAcoesCapitalIntegralizadoTres(long valor)
        {
            // Either Tres flag stores the value; the sum check that follows reads Tres
            // unconditionally.
            if (_existeTrimestreExercicioAnterior)
            {
                _composicaoCapitalSocialTres.QuantidadeTotalAcaoCapitalIntegralizado = valor;
            }
            if (_existeAntepenultimoExercicioSocial)
            {
                _composicaoCapitalSocialTres.QuantidadeTotalAcaoCapitalIntegralizado = valor;
            }

            // Example: Tres ordinary 600 and preferred 150 need a total of 750; 760 throws
            // NAO_CONFEREM.
            if (this.CalcularTotalCapitalTres() != valor)
            {
                throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_TOTAL_CAPITAL_INTEGRALIZADO_NAO_CONFEREM");
            }
        }

        /// <summary>
        /// Stores Tres ordinary treasury, rejects zero or negative values with ValorInvalidoExcecao
        /// and values at or above Tres ordinary paid-in with a plain Exception, under either Tres
        /// flag.
        /// </summary>
        public void AtribuirQuantidadeAcoesOrdinariasTesourariaTres(long valor)
        {
            if (_existeTrimestreExercicioAnterior)
            {
                _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaTesouraria = valor;
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_ORDINARIAS_TESOURARIA_IGUAL_ZERO");
                }
                // Compares with the Tres ordinary paid-in already stored, so that setter must run
                // first for a new slot.
                if (_composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaTesouraria >=
                    _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaCapitalIntegralizado)
                {
                    throw new Exception("QUANTIDADE_ACOES_ORDINARIAS_TESOURARIA_DEVE_SER_MENOR_CAPITAL_INTEGRALIZADO");
                }
            }
            if (_existeAntepenultimoExercicioSocial)
            {
                _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaTesouraria = valor;
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_ORDINARIAS_TESOURARIA_IGUAL_ZERO");
                }
                if (_composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaTesouraria >=
                    _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaCapitalIntegralizado)
                {
                    throw new Exception("QUANTIDADE_ACOES_ORDINARIAS_TESOURARIA_DEVE_SER_MENOR_CAPITAL_INTEGRALIZADO");
                }
            }
        }

        /// <summary>
        /// Tres preferred treasury must be positive and below Tres preferred paid-in.
        /// </summary>
        public void AtribuirQuantidadeAcoesPreferenciaisTesourariaTres(long valor)
        {
            // ITR branch for Tres preferred treasury.
            if (_existeTrimestreExercicioAnterior)
            {
                _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialTesouraria = valor;
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_PREFERENCIAIS_TESOURARIA_IGUAL_ZERO");
                }
                // Example: Tres preferred paid-in 150, then treasury 10 passes and 150 throws.
                if (_composicaoCapitalSocialTres.QuantidadeAcaoPreferencialTesouraria >=
                   _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialCapitalIntegralizado)
                {
                    throw new Exception("QUANTIDADE_ACOES_PREFERENCIAIS_TESOURARIA_DEVE_SER_MENOR_CAPITAL_INTEGRALIZADO");
                }
            }
            if (_existeAntepenultimoExercicioSocial)
            {
                _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialTesouraria = valor;
                if (valor <= 0)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_PREFERENCIAIS_TESOURARIA_IGUAL_ZERO");
                }
                if (_composicaoCapitalSocialTres.QuantidadeAcaoPreferencialTesouraria >=
                    _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialCapitalIntegralizado)
                {
                    throw new Exception("QUANTIDADE_ACOES_PREFERENCIAIS_TESOURARIA_DEVE_SER_MENOR_CAPITAL_INTEGRALIZADO");
                }
            }
        }

        /// <summary>
        /// Tres total treasury must be below Tres total paid-in and equal to the sum of its
        /// components.
        /// </summary>
        public void AtribuirQuantidadeTotalAcoesTesourariaTres(long valor)
        {
            // Tres total treasury, compared with the stored Tres total paid-in inside each flag
            // branch.
            if (_existeTrimestreExercicioAnterior)
            {
                _composicaoCapitalSocialTres.QuantidadeTotalAcaoTesouraria = valor;
                if (_composicaoCapitalSocialTres.QuantidadeTotalAcaoTesouraria >=
                    _composicaoCapitalSocialTres.QuantidadeTotalAcaoCapitalIntegralizado)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_TOTAL_TESOURARIA_DEVE_SER_MENOR_CAPITAL_INTEGRALIZADO");
                }
            }
            if (_existeAntepenultimoExercicioSocial)
            {
                _composicaoCapitalSocialTres.QuantidadeTotalAcaoTesouraria = valor;
                if (_composicaoCapitalSocialTres.QuantidadeTotalAcaoTesouraria >=
                    _composicaoCapitalSocialTres.QuantidadeTotalAcaoCapitalIntegralizado)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_TOTAL_TESOURARIA_DEVE_SER_MENOR_CAPITAL_INTEGRALIZADO");
                }
            }

            // Sum check on the Tres treasury components, run whatever the flags.
            if (this.CalcularTotalTesourariaTres() != valor)
            {
                throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_TOTAL_TESOURARIA_NAO_CONFEREM");
            }
        }
        #endregion

        #region Retorna Informações Negócios

        /// <summary>
        /// The getters read the slots directly. A slot that has not been loaded yet is null and
        /// throws.
        /// </summary>
        public long RetornarQuantidadeAcoesOrdinariasCapitalIntegralizadoUm()
        {
            return _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaCapitalIntegralizado;
        }

        /// <summary>
        /// Reads Um's preferred paid-in count without any flag check, so it returns loaded, blank
        /// or imported values alike.
        /// </summary>
        public long RetornarQuantidadeAcoesPreferenciaisCapitalIntegralizadoUm()
        {
            return _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialCapitalIntegralizado;
        }

        public long RetornarQuantidadeTotalAcoesCapitalIntegralizadoUm()
        { 
            // Returns the stored total, which can differ from CalcularTotalCapitalUm when the
            // loaded data breaks the sum rule.
            return _composicaoCapitalSocialUm.QuantidadeTotalAcaoCapitalIntegralizado;    
        }

        public long RetornarQuantidadeAcoesOrdinariasTesourariaUm()
        { 
            return _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaTesouraria;
        }

        public long RetornarQuantidadeAcoesPreferenciaisTesourariaUm()
        { 
            return _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialTesouraria;
        }

        public long RetornarQuantidadeTotalAcoesTesourariaUm()
        { 
           // Stored treasury total; CalcularTotalTesourariaUm gives the recomputed one.
           return _composicaoCapitalSocialUm.QuantidadeTotalAcaoTesouraria;
        }

        public long RetornarQuantidadeAcoesOrdinariasCapitalIntegralizadoDois()
        { 
           // The Dois getters need a non-null Dois, which after loading depends on a mapped row or
           // a set Dois flag.
           return _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaCapitalIntegralizado;
        }

        public long RetornarQuantidadeAcoesPreferenciaisCapitalIntegralizadoDois()
        {
            return _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialCapitalIntegralizado;
        }

        public long RetornarQuantidadeTotalAcoesCapitalIntegralizadoDois()
        { 
            // Stored Dois total, not recomputed.
            return _composicaoCapitalSocialDois.QuantidadeTotalAcaoCapitalIntegralizado;
        }

        public long RetornarQuantidadeAcoesOrdinariasTesourariaDois()
        {
            return _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaTesouraria;
        }

        public long RetornarQuantidadeAcoesPreferenciaisTesourariaDois()
        {
            return _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialTesouraria;
        }

        public long RetornarQuantidadeTotalAcoesTesourariaDois()
        { 
            return _composicaoCapitalSocialDois.QuantidadeTotalAcaoTesouraria;
        }

        public long RetornarQuantidadeAcoesOrdinariasCapitalIntegralizadoTres()
        { 
            // The Tres getters have the same non-null requirement as the Dois ones.
            return _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaCapitalIntegralizado;
        }

        public long RetornarQuantidadeAcoesPreferenciaisCapitalIntegralizadoTres()
        { 
            return _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialCapitalIntegralizado;
        }

        public long RetornarQuantidadeTotalAcoesCapitalIntegralizadoTres()
        {
            // Stored Tres total paid-in.
            return _composicaoCapitalSocialTres.QuantidadeTotalAcaoCapitalIntegralizado;
        }

        public long RetornarQuantidadeAcoesOrdinariasTesourariaTres()
        {
            return _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaTesouraria;
        }

        public long RetornarQuantidadeAcoesPreferenciaisTesourariaTres()
        {
            return _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialTesouraria;
        }

        public long RetornarQuantidadeTotalAcoesTesourariaTres()
        { 
            // Stored Tres treasury total.
            return _composicaoCapitalSocialTres.QuantidadeTotalAcaoTesouraria;
        }

		/// <summary>
		/// Calcula o Total do Capital Social Um
		/// </summary>        
        public long CalcularTotalCapitalUm()
        {
            // Sum of the two stored paid-in counts, ignoring the stored total and all flags.
            // Example: 700 + 300 = 1000. The Um total setter compares its value with this result.
            return _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaCapitalIntegralizado +
			_composicaoCapitalSocialUm.QuantidadeAcaoPreferencialCapitalIntegralizado;
        }

		/// <summary>
		/// Calcula o Total de Ações em Tesouraria Um
		/// </summary>        
		public long CalcularTotalTesourariaUm()
        {
            // Sum of Um's ordinary and preferred treasury counts, used by the Um total treasury
            // setter. Example: 40 + 10 = 50.
            return _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaTesouraria +
			_composicaoCapitalSocialUm.QuantidadeAcaoPreferencialTesouraria;
        }

		/// <summary>
		/// Calcula o Total do Capital Social Dois
		/// </summary>        
		public long CalcularTotalCapitalDois()
        {
            // Dois paid-in sum; VerificarErros adds it to the Dois treasury sum to test whether
            // Dois is all zero.
            return _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaCapitalIntegralizado +
			_composicaoCapitalSocialDois.QuantidadeAcaoPreferencialCapitalIntegralizado;
        }

        /// <summary>
        /// Calcula o Total de Ações em Tesouraria Dois
        /// </summary>        
		public long CalcularTotalTesourariaDois()
        {
            // Dois treasury sum, used by its total setter and by the all-zero test in
            // VerificarErros.
            return _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaTesouraria +
			_composicaoCapitalSocialDois.QuantidadeAcaoPreferencialTesouraria;
        }

		/// <summary>
		/// Calcula o Total do Capital Social Tres
		/// </summary>        
		public long CalcularTotalCapitalTres()
        {
            // Tres paid-in sum; a non-zero Tres figure is one half of the condition that changes
            // the error type for Dois and Tres.
            return _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaCapitalIntegralizado +
			_composicaoCapitalSocialTres.QuantidadeAcaoPreferencialCapitalIntegralizado;
        }

		/// <summary>
		/// Calcula o Total de Ações em Tesouraria Tres
		/// </summary>        
		public long CalcularTotalTesourariaTres()
        {
            // Tres treasury sum, used by the Tres total treasury setter and by the same condition.
            return _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaTesouraria +
			_composicaoCapitalSocialTres.QuantidadeAcaoPreferencialTesouraria;
        }

        #endregion

        #region XML        
        /// <summary>
        /// caminhoArquivo is a folder, and the fixed file name is appended. If the list is null, no
        /// file is written. The export holds every loaded row, including rows for periods that did
        /// not map to a slot.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            // Plain concatenation with a backslash; a folder named saida becomes saida followed by
            // a backslash and the fixed file name.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            // The list is null after ImportarXml read a file that gave no list; in that state
            // nothing is written and no error is raised.
            if (this._listaComposicaoCapitalSocialDemonstracaoFinanceira != null)
            {
                // Writes the whole list, including rows whose period matched no slot, but none of
                // the edits held only in the slots.
                Serializador.SerializarXml<List<ComposicaoCapitalSocialDemonstracaoFinanceira>>(this._listaComposicaoCapitalSocialDemonstracaoFinanceira, caminhoArquivo);
            }
        }
		/// <summary>
		/// parametros[0] must hold the target document number. A path without ".xml" is treated as
		/// a folder and gets the fixed file name. Requires non-null slots, as the parameterless
		/// constructor provides, since the slots are written in place here.
		/// </summary>
		public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // String.Contains is an ordinal, case-sensitive test, so a path holding ".xml"
            // anywhere is used as given, while a path ending in ".XML" is taken as a folder.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            try
            {
                // A null result means the file produced no list and leads to
                // AUDITOR_NAO_IMPORTADO_VAZIO below. An empty list passes but saves nothing.
                _listaComposicaoCapitalSocialDemonstracaoFinanceira = Serializador.DeserializarXml<List<ComposicaoCapitalSocialDemonstracaoFinanceira>>(caminhoArquivo);
                // A non-null list, even an empty one, continues to the document and flag steps
                // below.
                if (_listaComposicaoCapitalSocialDemonstracaoFinanceira != null)
                {
                    DocumentoNegocios documentoNegocios = new DocumentoNegocios();
                    // parametros[0] is turned into text and parsed as a whole number, so a null
                    // entry or non-numeric text throws here, after the list has already been
                    // replaced.
                    _documento = documentoNegocios.Selecionar(Convert.ToInt64(parametros[0].ToString()));
                    // Period rows of the target document come from the default lookup.
                    PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(_documento.NumeroSequencialDocumento);
                    //Verifica quais informações já estão cadastradas
                    //trimestres
                    foreach (PeriodoDemonstracaoFinanceira periodoDemonstracaoFinanceira in periodoNegocios.Listar())
                    {
                        // The loop does not reset the flags first, so a Um flag already set on
                        // this instance stays set whatever the new document's type.
                        if (_documento.CodigoTipoDocumento == (int)TipoDocumentos.ITR)
                        {
                            if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoTrimestreAtual)
                            {
                                // ITR Um flag; it lets the Salvar at the end write the imported
                                // Um.
                                _existeTrimestreAtual = true;
                            }
                            else if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoExercicioAnterior)
                            {                            
                                _existeExercicioAnterior = false;
                            }
                            else if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoTrimestreExercicioAnterior)
                            {                            
                                _existeTrimestreExercicioAnterior = false;
                            }
                        }

                        //verifica se é um Formulário DFP e se o número sequencial do mesmo existe
                        //Exercícios Sociais
                        if (_documento.CodigoTipoDocumento == (int)TipoDocumentos.DFP)
                        {
                            if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoUltimoExercicioSocial)
                            {                            
                                // DFP Um flag, with the same role for a DFP target.
                                _existeUltimoExercicioSocial = true;
                            }
                            else if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoPenultimoExercicioSocial)
                            {                            
                                _existePenultimoExercicioSocial = false;
                            }
                            else if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoAntepenultimoExercicioSocial)
                            {                            
                                _existeAntepenultimoExercicioSocial = false;
                            }
                        }
                    }

                    // Each row writes into the existing slot objects in place. Two rows with the
                    // same period overwrite each other, and the last one wins.
                    foreach (ComposicaoCapitalSocialDemonstracaoFinanceira composicaoCapitalSocialDemonstracaoFinanceira in _listaComposicaoCapitalSocialDemonstracaoFinanceira)
                    {
                        // Imported rows are moved to the target document, and their keys are
                        // zeroed so Salvar inserts them rather than updating rows of the exporting
                        // document.
                        composicaoCapitalSocialDemonstracaoFinanceira.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                        //Zera a chave
                        composicaoCapitalSocialDemonstracaoFinanceira.NumeroIdentificacaoComposicaoCapitalSocial = 0;
                        // Um's key is set from the row key that was just zeroed, so Um ends with
                        // key 0 on every pass; this line does not touch Dois or Tres.
                        _composicaoCapitalSocialUm.NumeroIdentificacaoComposicaoCapitalSocial = composicaoCapitalSocialDemonstracaoFinanceira.NumeroIdentificacaoComposicaoCapitalSocial;

                        // Any type other than ITR takes the DFP mapping of period numbers here.
                        if (_documento.CodigoTipoDocumento == (int)TipoDocumentos.ITR)
                        {
                            // Only the period number and the six counts move into the slot; no
                            // period lookup runs, as in Listar(long).
                            if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoTrimestreAtual)
                            {
                                // The slot's document becomes the selected target document,
                                // replacing the document reference the slot held.
                                _composicaoCapitalSocialUm.FormularioDemonstracaoFinanceira.Documento = _documento;
                                _composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo;
                                _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                                _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                                _composicaoCapitalSocialUm.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                                _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                                _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                                _composicaoCapitalSocialUm.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                            }
                            else if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoExercicioAnterior)
                            {
                                // ITR period 3 maps into Dois.
                                _composicaoCapitalSocialDois.FormularioDemonstracaoFinanceira.Documento = _documento;
                                _composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo;
                                _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                                _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                                _composicaoCapitalSocialDois.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                                _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                                _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                                _composicaoCapitalSocialDois.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                            }
                            else if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoTrimestreExercicioAnterior)
                            {
                                // ITR period 5 maps into Tres.
                                _composicaoCapitalSocialTres.FormularioDemonstracaoFinanceira.Documento = _documento;
                                _composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo;
                                _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                                _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                                _composicaoCapitalSocialTres.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                                _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                                _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                                _composicaoCapitalSocialTres.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                            }
                        }
                        else
                        {
                            // Non-ITR targets use numbers 1, 2 and 3; a row with 5 matches nothing
                            // and is skipped.
                            if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoUltimoExercicioSocial)
                            {
                                // The target document is set on Um here as well, so Salvar writes
                                // under the target.
                                _composicaoCapitalSocialUm.FormularioDemonstracaoFinanceira.Documento = _documento;
                                _composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo;
                                _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                                _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                                _composicaoCapitalSocialUm.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                                _composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                                _composicaoCapitalSocialUm.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                                _composicaoCapitalSocialUm.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                            }
                            else if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoPenultimoExercicioSocial)
                            {
                                _composicaoCapitalSocialDois.FormularioDemonstracaoFinanceira.Documento = _documento;
                                _composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo;
                                _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                                _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                                _composicaoCapitalSocialDois.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                                _composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                                _composicaoCapitalSocialDois.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                                _composicaoCapitalSocialDois.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                            }
                            else if (composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoAntepenultimoExercicioSocial)
                            {
                                _composicaoCapitalSocialTres.FormularioDemonstracaoFinanceira.Documento = _documento;
                                _composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo = composicaoCapitalSocialDemonstracaoFinanceira.PeriodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo;
                                _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaCapitalIntegralizado;
                                _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialCapitalIntegralizado;
                                _composicaoCapitalSocialTres.QuantidadeTotalAcaoCapitalIntegralizado = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoCapitalIntegralizado;
                                _composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoOrdinariaTesouraria;
                                _composicaoCapitalSocialTres.QuantidadeAcaoPreferencialTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeAcaoPreferencialTesouraria;
                                _composicaoCapitalSocialTres.QuantidadeTotalAcaoTesouraria = composicaoCapitalSocialDemonstracaoFinanceira.QuantidadeTotalAcaoTesouraria;
                            }
                        }
                    }
                    //grava as informações fidedignas
                    if (_listaComposicaoCapitalSocialDemonstracaoFinanceira.Count > 0)
                    {
                        // Salvar runs with the flags from the loop above, so a slot whose flag is
                        // false is not written even though the file filled it.
                        this.Salvar();
                    }
                }
                else
                {
                    // Thrown inside the try and rethrown unchanged by the catch; the list stays
                    // null at this point.
                    throw new ValorInvalidoExcecao("AUDITOR_NAO_IMPORTADO_VAZIO");
                }
            }
            catch (Exception)
            {
                // throw; rethrows the same exception object with its stack trace, so callers see
                // the original failure.
                throw;
            }
            // Returns null on success, so callers learn nothing from the value itself.
            return null;
        }

        /// <summary>
        /// Deletes all stored rows of the document before importing. If the import then fails, the
        /// old rows are already gone. The delete uses a data object that is not disposed here.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            ComposicaoCapitalDemonstracaoFinanceiraDados capitalDFPDados = new ComposicaoCapitalDemonstracaoFinanceiraDados(Database, ASSINATURA_COMPOSICAO_CAPITAL_SOCIAL);
            // Deletes by document number before importing; because ImportarXml zeroes keys, its
            // Salvar inserts fresh rows rather than updating deleted ones.
            capitalDFPDados.Excluir(numeroSequencialDocto);
            // The number is wrapped as parametros[0], which ImportarXml turns back into a long
            // through ToString and Convert.ToInt64.
            return this.ImportarXml(caminhoArquivo, new object[] { numeroSequencialDocto });
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Copies the section of an old document into a new one and saves it. The flags and
        /// _documento come from the new document; the data comes from the old one.
        /// </summary>
        public void ReaproveitarFormularioITRDFP(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            _documento = new Documento();
            Documento documentoReferencia = new Documento();

            // One DocumentoNegocios reads both documents: the new one into _documento and the old
            // one into documentoReferencia.
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            //Documento novo
            _documento = documentoNegocios.Selecionar(numeroSequencialDocumentoNovo);
            //Documento Antigo
            documentoReferencia = documentoNegocios.Selecionar(numeroSequencialDocumentoAntigo);

            //verifica se é um Formulário ITR e se o número sequencial do mesmo existe
            //trimestres
            PeriodoDemonstracaoFinanceiraNegocios periodoNegocios = new PeriodoDemonstracaoFinanceiraNegocios(numeroSequencialDocumentoNovo);
            // The flags must be set before any Listar variant runs, because the blank-slot
            // fallbacks read them.
            foreach (PeriodoDemonstracaoFinanceira periodoDemonstracaoFinanceira in periodoNegocios.Listar())
            {
                // Flags come from the new document's periods and type, never from the old one.
                if (_documento.CodigoTipoDocumento == (int)TipoDocumentos.ITR)
                {
                    if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoTrimestreAtual)
                    {
                        // ITR Um flag of the new document; it lets Salvar write Um.
                        _existeTrimestreAtual = true;
                    }
                    else if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoExercicioAnterior)
                    {
                        _existeExercicioAnterior = false;
                    }
                    else if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoTrimestreExercicioAnterior)
                    {
                        _existeTrimestreExercicioAnterior = false;
                    }
                }

                //verifica se é um Formulário DFP e se o número sequencial do mesmo existe
                //Exercícios Sociais
                if (_documento.CodigoTipoDocumento == (int)TipoDocumentos.DFP)
                {
                    if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoUltimoExercicioSocial)
                    {
                        // DFP Um flag of the new document.
                        _existeUltimoExercicioSocial = true;
                    }
                    else if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoPenultimoExercicioSocial)
                    {
                        _existePenultimoExercicioSocial = false;
                    }
                    else if (periodoDemonstracaoFinanceira.NumeroIdentificacaoPeriodo == _numeroPeriodoAntepenultimoExercicioSocial)
                    {
                        _existeAntepenultimoExercicioSocial = false;
                    }
                }
            }

            // Identical reference dates mean the same columns, so the rows are copied as they are.
            // The same year with a different date, or a different year, goes through the shifting
            // logic in ListarReaproveitamento.
            if (_documento.DataReferenciaDocumento ==
                                    documentoReferencia.DataReferenciaDocumento)
            {
                //Mesmo EXSO
                this.Listar(numeroSequencialDocumentoAntigo);
                
            }
            else if (_documento.DataReferenciaDocumento.Year
                                    == documentoReferencia.DataReferenciaDocumento.Year)
            {
                //Mesmo EXSO
                this.ListarReaproveitamento(numeroSequencialDocumentoAntigo, true);
            }
            else
            {
                //EXSO's Diferentes
                this.ListarReaproveitamento(numeroSequencialDocumentoAntigo, false);
            }
            // All three slots must be non-null at this point. The fallbacks inside the Listar
            // variants create blanks only for flagged periods.
            _composicaoCapitalSocialUm.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
            // Dois is stamped with the new number as well; Listar(long) leaves copied slots naming
            // the old document.
            _composicaoCapitalSocialDois.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
            // Tres is stamped the same way.
            _composicaoCapitalSocialTres.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
            // Zeroed keys make Salvar insert new rows for the new document instead of updating the
            // old document's rows.
            _composicaoCapitalSocialUm.NumeroIdentificacaoComposicaoCapitalSocial = 0;
            // Needed mainly after Listar(long), which keeps the old document's keys; the
            // ListarReaproveitamento path sets 0 on every slot it maps.
            _composicaoCapitalSocialDois.NumeroIdentificacaoComposicaoCapitalSocial = 0;
            // Tres key zeroed as well.
            _composicaoCapitalSocialTres.NumeroIdentificacaoComposicaoCapitalSocial = 0;
            // Salvar writes with the new document's flags, and the pending-state call at its start
            // receives the new _documento.
            this.Salvar();
        }

        /// <summary>
        /// Collects every rule breach as a Validador instead of stopping at the first one. It works
        /// by feeding each stored value back through its Atribuir setter and catching the
        /// exception. The setters store the same value again, so the stored state is left as it
        /// was.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            // Reassigned to a fresh list before each field check; the catch blocks hand it to the
            // Validador through AddRange.
            List<IdentificacaoRegistroErro> listaIdentificacoesRegistrosErro = null;
            IList<Validador> listaValidadores = new List<Validador>();
            Validador validador;

            // Holds the group tag once it is looked up; the field tags append a suffix to it.
            String origemExcecao = String.Empty;

            // Resolves the group tag for the document and type read below.
            ArvoreGrupoQuadroCampoSubCampoNegocios negociosArvore = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Documento documento = new Documento();
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();

            // Reads the document by _numeroSequencialDocumento, not by _documento, so on paths
            // that never set that number the read uses its stored value.
            documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);
            // The group tag is looked up under the ITR section name for both document types. Field
            // tags are this tag plus a suffix: 6, 7, 8 for ordinary, preferred and total paid-in;
            // 10, 11, 12 for ordinary, preferred and total treasury.
            origemExcecao = negociosArvore.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento
                                                   , documento.CodigoTipoDocumento
                                                   , "ITR.FormularioDadosComposicaoCapitalITR");
            #region Verificar Erros
            //Nenhum registro inserido
            GrupoQuadroCampoNegocios negocios = new GrupoQuadroCampoNegocios(origemExcecao, _numeroSequencialDocumento);
            // With no stored rows, only the single NENHUM_REGISTRO_CADASTRADO entry is reported.
            // The field checks are skipped.
            if (_listaComposicaoCapitalSocialDemonstracaoFinanceira.Count <= 0)
            {
                try
                {
                    // Thrown and caught on the spot so that the no-rows entry is built the same
                    // way as the field entries, with the message taken from the exception.
                    throw new Exception("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.MensagemExcecao = ex.Message;
                    // Fixed origin name, repeated on every Validador this method creates.
                    validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                    // Group tag with no suffix, since the entry concerns the whole section rather
                    // than one field.
                    validador.TagCampo = origemExcecao;
                    // Obrigatoriedade lookup for the group tag.
                    validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo
                                                                   , TipoVerificacaoErro.Obrigatoriedade);
                    // The only entry in this branch; the method returns right after the outer if.
                    listaValidadores.Add(validador);
                }
            }
            else
            {
                #region Composição Um
                // A null Um skips all six Um checks. A non-null Um with no Um flag runs them, but
                // then only the two total checks can throw, since the other setters do nothing
                // without a flag.
                if (this._composicaoCapitalSocialUm != null)
                {
                    //Valida QuantidadeAcaoOrdinariaCapitalIntegralizado
                    #region QuantidadeAcaoOrdinariaCapitalIntegralizado
                    try
                    {
                        // A fresh list per check, so no entry carries identifiers from an earlier
                        // field.
                        listaIdentificacoesRegistrosErro = new List<IdentificacaoRegistroErro>();
                        IdentificacaoRegistroErro identificacaoRegistroErro = new IdentificacaoRegistroErro
                        {
                            TagCampo = origemExcecao + "6",
                            Valor = this._composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira.DataFimPeriodo.ToString("dd/MM/yyyy")
                        };
                        // Called for its checks only. The setter re-stores the current value and
                        // throws if that value breaks a rule.
                        this.AtribuirQuantidadeAcoesOrdinariasCapitalIntegralizadoUm(
                            this._composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaCapitalIntegralizado);
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "6";
                        // Obrigatoriedade type for tag suffix 6, looked up per field through
                        // negocios.
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo
                                                                       , TipoVerificacaoErro.Obrigatoriedade);
                        // Copies whatever listaIdentificacoesRegistrosErro holds into this entry.
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    #endregion

                    //Valida QuantidadeAcaoPreferencialCapitalIntegralizado
                    #region QuantidadeAcaoPreferencialCapitalIntegralizado
                    try
                    {
                        listaIdentificacoesRegistrosErro = new List<IdentificacaoRegistroErro>();
                        IdentificacaoRegistroErro identificacaoRegistroErro = new IdentificacaoRegistroErro
                        {
                            TagCampo = origemExcecao + "7",
                            Valor = this._composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira.DataFimPeriodo.ToString("dd/MM/yyyy")
                        };
                        // Replays Um's preferred paid-in through its setter.
                        this.AtribuirQuantidadeAcoesPreferenciaisCapitalIntegralizadoUm(
                            this._composicaoCapitalSocialUm.QuantidadeAcaoPreferencialCapitalIntegralizado);
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "7";
                        // Preferred paid-in errors always get TipodeExcecao.Nenhum instead of a
                        // looked-up type, so a missing preferred count is reported with no error
                        // type.
                        validador.TipoExcecao = TipodeExcecao.Nenhum;
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    #endregion

                    //Valida QuantidadeTotalAcaoCapitalIntegralizado
                    #region QuantidadeTotalAcaoCapitalIntegralizado
                    try
                    {
                        listaIdentificacoesRegistrosErro = new List<IdentificacaoRegistroErro>();
                        IdentificacaoRegistroErro identificacaoRegistroErro = new IdentificacaoRegistroErro
                        {
                            TagCampo = origemExcecao + "8",
                            Valor = this._composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira.DataFimPeriodo.ToString("dd/MM/yyyy")
                        };
                        // Replays the stored total; a sum mismatch throws here even without a Um
                        // flag.
                        this.AtribuirQuantidadeTotalAcoesCapitalIntegralizadoUm(
                            this._composicaoCapitalSocialUm.QuantidadeTotalAcaoCapitalIntegralizado);
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "8";
                        // Total paid-in errors use the Obrigatoriedade lookup for suffix 8.
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo
                                                                       , TipoVerificacaoErro.Obrigatoriedade);
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    #endregion

                    //Valida QuantidadeAcaoOrdinariaTesouraria
                    #region QuantidadeAcaoOrdinariaTesouraria
                    try
                    {
                        listaIdentificacoesRegistrosErro = new List<IdentificacaoRegistroErro>();
                        IdentificacaoRegistroErro identificacaoRegistroErro = new IdentificacaoRegistroErro
                        {
                            TagCampo = origemExcecao + "10",
                            Valor = this._composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira.DataFimPeriodo.ToString("dd/MM/yyyy")
                        };

                        // Two catches follow. ValorInvalidoExcecao is caught first, so a zero or
                        // negative value is classed Duplicidade and a value at or above paid-in
                        // Obrigatoriedade. Example: treasury 0 gives Duplicidade; treasury 1000
                        // against paid-in 1000 gives Obrigatoriedade.
                        this.AtribuirQuantidadeAcoesOrdinariasTesourariaUm(
                            this._composicaoCapitalSocialUm.QuantidadeAcaoOrdinariaTesouraria);
                    }
                    catch (ValorInvalidoExcecao iex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = iex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "10";
                        // Duplicidade lookup for suffix 10.
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo
                                                                       , TipoVerificacaoErro.Duplicidade);
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "10";
                        // Obrigatoriedade lookup for suffix 10, for the plain Exception from the
                        // comparison.
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo
                                                                       , TipoVerificacaoErro.Obrigatoriedade);
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    #endregion

                    //Valida QuantidadeAcaoPreferencialTesouraria
                    #region QuantidadeAcaoPreferencialTesouraria
                    try
                    {
                        listaIdentificacoesRegistrosErro = new List<IdentificacaoRegistroErro>();
                        IdentificacaoRegistroErro identificacaoRegistroErro = new IdentificacaoRegistroErro
                        {
                            TagCampo = origemExcecao + "11",
                            Valor = this._composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira.DataFimPeriodo.ToString("dd/MM/yyyy")
                        };
                        // Replays Um preferred treasury; the same two catches follow for suffix
                        // 11.
                        this.AtribuirQuantidadeAcoesPreferenciaisTesourariaUm(
                            this._composicaoCapitalSocialUm.QuantidadeAcaoPreferencialTesouraria);
                    }
                    catch (ValorInvalidoExcecao iex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = iex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "11";
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo
                                                                       , TipoVerificacaoErro.Duplicidade);
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "11";
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo
                                                                       , TipoVerificacaoErro.Obrigatoriedade);
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    #endregion

                    //Valida QuantidadeTotalAcaoTesouraria
                    #region QuantidadeTotalAcaoTesouraria
                    try
                    {
                        listaIdentificacoesRegistrosErro = new List<IdentificacaoRegistroErro>();
                        IdentificacaoRegistroErro identificacaoRegistroErro = new IdentificacaoRegistroErro
                        {
                            TagCampo = origemExcecao + "12",
                            Valor = this._composicaoCapitalSocialUm.PeriodoDemonstracaoFinanceira.DataFimPeriodo.ToString("dd/MM/yyyy")
                        };
                        // Both tests in the total treasury setter throw ValorInvalidoExcecao, and
                        // the single catch below reports either as Obrigatoriedade.
                        this.AtribuirQuantidadeTotalAcoesTesourariaUm(
                            this._composicaoCapitalSocialUm.QuantidadeTotalAcaoTesouraria);
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "12";
                        // Obrigatoriedade lookup for suffix 12.
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo
                                                                       , TipoVerificacaoErro.Obrigatoriedade);
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    #endregion
                }
                #endregion

                #region TipodeExcecao
                // If Dois is all zero (paid-in plus treasury = 0) while Tres has figures, ordinary
                // paid-in errors of Dois and Tres get ImpedirPerseguirErrosNaPagina. Otherwise
                // they get Nenhum. For example, Dois 0 + 0 and Tres 1500 + 50 gives
                // ImpedirPerseguirErrosNaPagina.
                TipodeExcecao tipodeExcecao = TipodeExcecao.Nenhum;
                // Both slots must exist for the comparison; if either is null the type stays
                // Nenhum.
                if (this._composicaoCapitalSocialDois != null && this._composicaoCapitalSocialTres != null)
                {
                    // Sums are recomputed from counts, not read from stored totals. Example: Dois
                    // all zero gives 0 + 0 = 0, and Tres with paid-in 1000 and 500 and treasury 30
                    // and 20 gives 1500 + 50 = 1550, so the condition holds.
                    if (this.CalcularTotalCapitalDois() + this.CalcularTotalTesourariaDois() == 0
                    && this.CalcularTotalCapitalTres() + this.CalcularTotalTesourariaTres() != 0)
                    {
                        // The chosen value is TipodeExcecao.Erro; it is applied only to the
                        // ordinary paid-in errors of Dois and Tres below.
                        tipodeExcecao = TipodeExcecao.Erro;
                    }
                }
                #endregion

                #region Composição Dois
                // Dois checks run whenever Dois exists; without a Dois flag only its two total
                // setters can throw.
                if (this._composicaoCapitalSocialDois != null)
                {
                    //Valida QuantidadeAcaoOrdinariaCapitalIntegralizado
                    #region QuantidadeAcaoOrdinariaCapitalIntegralizado
                    try
                    {
                        // Formatting happens inside the try, so an exception while reading the end
                        // date of Dois' period is also reported as an error of this field.
                        listaIdentificacoesRegistrosErro = new List<IdentificacaoRegistroErro>();
                        IdentificacaoRegistroErro identificacaoRegistroErro = new IdentificacaoRegistroErro
                        {
                            TagCampo = origemExcecao + "6",
                            Valor = this._composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira.DataFimPeriodo.ToString("dd/MM/yyyy")
                        };
                        // This setter only acts when the Dois flag matching the document type is
                        // set. Otherwise the call changes nothing and raises nothing.
                        this.AtribuirQuantidadeAcoesOrdinariasCapitalIntegralizadoDois(
                            this._composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaCapitalIntegralizado);
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "6";
                        // Uses the type decided above rather than a lookup. Only the ordinary
                        // paid-in errors of Dois and Tres depend on it.
                        validador.TipoExcecao = tipodeExcecao;
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    #endregion

                    //Valida QuantidadeAcaoPreferencialCapitalIntegralizado
                    #region QuantidadeAcaoPreferencialCapitalIntegralizado
                    try
                    {
                        listaIdentificacoesRegistrosErro = new List<IdentificacaoRegistroErro>();
                        IdentificacaoRegistroErro identificacaoRegistroErro = new IdentificacaoRegistroErro
                        {
                            TagCampo = origemExcecao + "7",
                            Valor = this._composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira.DataFimPeriodo.ToString("dd/MM/yyyy")
                        };
                        // Replays Dois preferred paid-in.
                        this.AtribuirQuantidadeAcoesPreferenciaisCapitalIntegralizadoDois(
                            this._composicaoCapitalSocialDois.QuantidadeAcaoPreferencialCapitalIntegralizado);
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "7";
                        // Nenhum for preferred paid-in, as in Um, whatever tipodeExcecao holds.
                        validador.TipoExcecao = TipodeExcecao.Nenhum;
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    #endregion

                    //Valida QuantidadeTotalAcaoCapitalIntegralizado
                    #region QuantidadeTotalAcaoCapitalIntegralizado
                    try
                    {
                        listaIdentificacoesRegistrosErro = new List<IdentificacaoRegistroErro>();
                        IdentificacaoRegistroErro identificacaoRegistroErro = new IdentificacaoRegistroErro
                        {
                            TagCampo = origemExcecao + "8",
                            Valor = this._composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira.DataFimPeriodo.ToString("dd/MM/yyyy")
                        };
                        // Replays Dois total paid-in; its sum check runs whatever the flags.
                        this.AtribuirQuantidadeTotalAcoesCapitalIntegralizadoDois(
                            this._composicaoCapitalSocialDois.QuantidadeTotalAcaoCapitalIntegralizado);
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "8";
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo
                                                                       , TipoVerificacaoErro.Obrigatoriedade);
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    #endregion

                    //Valida QuantidadeAcaoOrdinariaTesouraria
                    #region QuantidadeAcaoOrdinariaTesouraria
                    try
                    {
                        listaIdentificacoesRegistrosErro = new List<IdentificacaoRegistroErro>();
                        IdentificacaoRegistroErro identificacaoRegistroErro = new IdentificacaoRegistroErro
                        {
                            TagCampo = origemExcecao + "10",
                            Valor = this._composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira.DataFimPeriodo.ToString("dd/MM/yyyy")
                        };

                        // Replays Dois ordinary treasury; the catch order classes a zero as
                        // Duplicidade and a too-large value as Obrigatoriedade.
                        this.AtribuirQuantidadeAcoesOrdinariasTesourariaDois(
                            this._composicaoCapitalSocialDois.QuantidadeAcaoOrdinariaTesouraria);
                    }
                    catch (ValorInvalidoExcecao iex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = iex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "10";
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo
                                                                       , TipoVerificacaoErro.Duplicidade);
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "10";
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo
                                                                       , TipoVerificacaoErro.Obrigatoriedade);
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    #endregion

                    //Valida QuantidadeAcaoPreferencialTesouraria
                    #region QuantidadeAcaoPreferencialTesouraria
                    try
                    {
                        listaIdentificacoesRegistrosErro = new List<IdentificacaoRegistroErro>();
                        IdentificacaoRegistroErro identificacaoRegistroErro = new IdentificacaoRegistroErro
                        {
                            TagCampo = origemExcecao + "11",
                            Valor = this._composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira.DataFimPeriodo.ToString("dd/MM/yyyy")
                        };
                        // Replays Dois preferred treasury, with the same catch order.
                        this.AtribuirQuantidadeAcoesPreferenciaisTesourariaDois(
                            this._composicaoCapitalSocialDois.QuantidadeAcaoPreferencialTesouraria);
                    }
                    catch (ValorInvalidoExcecao iex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = iex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "11";
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo
                                                                       , TipoVerificacaoErro.Duplicidade);
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "11";
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo
                                                                       , TipoVerificacaoErro.Obrigatoriedade);
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    #endregion

                    //Valida QuantidadeTotalAcaoTesouraria
                    #region QuantidadeTotalAcaoTesouraria
                    try
                    {
                        listaIdentificacoesRegistrosErro = new List<IdentificacaoRegistroErro>();
                        IdentificacaoRegistroErro identificacaoRegistroErro = new IdentificacaoRegistroErro
                        {
                            TagCampo = origemExcecao + "12",
                            Valor = this._composicaoCapitalSocialDois.PeriodoDemonstracaoFinanceira.DataFimPeriodo.ToString("dd/MM/yyyy")
                        };
                        // Replays Dois total treasury; both of its tests land in the one catch
                        // below.
                        this.AtribuirQuantidadeTotalAcoesTesourariaDois(
                            this._composicaoCapitalSocialDois.QuantidadeTotalAcaoTesouraria);
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "12";
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo
                                                                       , TipoVerificacaoErro.Obrigatoriedade);
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    #endregion
                }

                #endregion

                #region Composição Tres
                // Same checks for Tres. A slot that exists but whose flag is unset passes the
                // field checks, but its total checks still compare the stored totals against the
                // recomputed sums.
                if (this._composicaoCapitalSocialTres != null)
                {
                    //Valida QuantidadeAcaoOrdinariaCapitalIntegralizado
                    #region QuantidadeAcaoOrdinariaCapitalIntegralizado
                    try
                    {
                        // Fresh list for Tres suffix 6.
                        listaIdentificacoesRegistrosErro = new List<IdentificacaoRegistroErro>();
                        IdentificacaoRegistroErro identificacaoRegistroErro = new IdentificacaoRegistroErro
                        {
                            TagCampo = origemExcecao + "6",
                            Valor = this._composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira.DataFimPeriodo.ToString("dd/MM/yyyy")
                        };
                        // Replays Tres ordinary paid-in.
                        this.AtribuirQuantidadeAcoesOrdinariasCapitalIntegralizadoTres(
                            this._composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaCapitalIntegralizado);
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "6";
                        // Shares tipodeExcecao with Dois, so the two ordinary paid-in errors
                        // always get the same type within one call.
                        validador.TipoExcecao = tipodeExcecao;
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    #endregion

                    //Valida QuantidadeAcaoPreferencialCapitalIntegralizado
                    #region QuantidadeAcaoPreferencialCapitalIntegralizado
                    try
                    {
                        listaIdentificacoesRegistrosErro = new List<IdentificacaoRegistroErro>();
                        IdentificacaoRegistroErro identificacaoRegistroErro = new IdentificacaoRegistroErro
                        {
                            TagCampo = origemExcecao + "7",
                            Valor = this._composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira.DataFimPeriodo.ToString("dd/MM/yyyy")
                        };
                        // Replays Tres preferred paid-in, reported with Nenhum.
                        this.AtribuirQuantidadeAcoesPreferenciaisCapitalIntegralizadoTres(
                            this._composicaoCapitalSocialTres.QuantidadeAcaoPreferencialCapitalIntegralizado);
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "7";
                        validador.TipoExcecao = TipodeExcecao.Nenhum;
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    #endregion

                    //Valida QuantidadeTotalAcaoCapitalIntegralizado
                    #region QuantidadeTotalAcaoCapitalIntegralizado
                    try
                    {
                        listaIdentificacoesRegistrosErro = new List<IdentificacaoRegistroErro>();
                        IdentificacaoRegistroErro identificacaoRegistroErro = new IdentificacaoRegistroErro
                        {
                            TagCampo = origemExcecao + "8",
                            Valor = this._composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira.DataFimPeriodo.ToString("dd/MM/yyyy")
                        };

                        // Replays Tres total paid-in against its recomputed sum.
                        this.AtribuirQuantidadeTotalAcoesCapitalIntegralizadoTres(
                            this._composicaoCapitalSocialTres.QuantidadeTotalAcaoCapitalIntegralizado);
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "8";
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo
                                                                       , TipoVerificacaoErro.Obrigatoriedade);
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    #endregion

                    //Valida QuantidadeAcaoOrdinariaTesouraria
                    #region QuantidadeAcaoOrdinariaTesouraria
                    try
                    {
                        listaIdentificacoesRegistrosErro = new List<IdentificacaoRegistroErro>();
                        IdentificacaoRegistroErro identificacaoRegistroErro = new IdentificacaoRegistroErro
                        {
                            TagCampo = origemExcecao + "10",
                            Valor = this._composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira.DataFimPeriodo.ToString("dd/MM/yyyy")
                        };

                        // Replays Tres ordinary treasury; same two-catch classification as for Um
                        // and Dois.
                        this.AtribuirQuantidadeAcoesOrdinariasTesourariaTres(
                            this._composicaoCapitalSocialTres.QuantidadeAcaoOrdinariaTesouraria);
                    }
                    catch (ValorInvalidoExcecao iex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = iex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "10";
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo
                                                                       , TipoVerificacaoErro.Duplicidade);
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "10";
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo
                                                                       , TipoVerificacaoErro.Obrigatoriedade);
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    #endregion

                    //Valida QuantidadeAcaoPreferencialTesouraria
                    #region QuantidadeAcaoPreferencialTesouraria
                    try
                    {
                        listaIdentificacoesRegistrosErro = new List<IdentificacaoRegistroErro>();
                        IdentificacaoRegistroErro identificacaoRegistroErro = new IdentificacaoRegistroErro
                        {
                            TagCampo = origemExcecao + "11",
                            Valor = this._composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira.DataFimPeriodo.ToString("dd/MM/yyyy")
                        };
                        // Replays Tres preferred treasury.
                        this.AtribuirQuantidadeAcoesPreferenciaisTesourariaTres(
                            this._composicaoCapitalSocialTres.QuantidadeAcaoPreferencialTesouraria);
                    }
                    catch (ValorInvalidoExcecao iex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = iex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "11";
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo
                                                                       , TipoVerificacaoErro.Duplicidade);
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "11";
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo
                                                                       , TipoVerificacaoErro.Obrigatoriedade);
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    #endregion

                    //Valida QuantidadeTotalAcaoTesouraria
                    #region QuantidadeTotalAcaoTesouraria
                    try
                    {
                        listaIdentificacoesRegistrosErro = new List<IdentificacaoRegistroErro>();
                        IdentificacaoRegistroErro identificacaoRegistroErro = new IdentificacaoRegistroErro
                        {
                            TagCampo = origemExcecao + "12",
                            Valor = this._composicaoCapitalSocialTres.PeriodoDemonstracaoFinanceira.DataFimPeriodo.ToString("dd/MM/yyyy")
                        };
                        // Replays Tres total treasury.
                        this.AtribuirQuantidadeTotalAcoesTesourariaTres(
                            this._composicaoCapitalSocialTres.QuantidadeTotalAcaoTesouraria);
                    }
                    catch (Exception ex)
                    {
                        validador = new Validador();
                        validador.MensagemExcecao = ex.Message;
                        validador.OrigemExcecao = "ComposicaoCapitalSocialDemonstracaoFinanceira";
                        validador.TagCampo = origemExcecao + "12";
                        validador.TipoExcecao = negocios.RetornaExcecao(validador.TagCampo
                                                                       , TipoVerificacaoErro.Obrigatoriedade);
                        validador.ListaIdentificacoesRegistrosErro.AddRange(listaIdentificacoesRegistrosErro);
                        listaValidadores.Add(validador);
                    }
                    #endregion
                }
                #endregion
            }
            #endregion            
            // Entries come in the order Um, Dois, Tres, and within each slot by suffix 6, 7, 8,
            // 10, 11, 12; an empty list means no replayed setter threw.
            return listaValidadores;
        }

        #endregion

        /// <summary>
        /// Only drops the three slot references. The list and the document are kept, and no data
        /// access object is released here.
        /// </summary>
        public void Dispose()
        {
            // After this, all three slots are null: getters, setters and Calcular methods throw,
            // and Salvar throws if a flag is set.
            if (this._composicaoCapitalSocialUm!=null)
            {
            	this._composicaoCapitalSocialUm = null;
            }
            if (this._composicaoCapitalSocialDois != null)
            {
            	this._composicaoCapitalSocialDois = null;
            }
            if (this._composicaoCapitalSocialTres != null)
            {
            	this._composicaoCapitalSocialTres = null;
            }
        }
    }
}
