/*
 * Manages the financial-information rows of one document, where each row pairs a DetalhePlanoConta
 * account with a NumeroExercicioSocial and a ValorConta. The numbered constructor first fixes the
 * VersaoPlanoConta for the document in versaoPConNew. It reuses the stored control version, or
 * saves the active one when none exists, and then loads the rows with that version stamped on
 * each. Single edits go through the Atribuir setters into one current record that Salvar or
 * Atualizar writes, while batch edits collect in AdicionarListaAlteracao and AtualizarLista writes
 * them. Every one of these writes then calls AtualizarPendenciaDocumento for the document. XML
 * import and export, copying rows from an earlier document, and a validation pass that reports
 * empty exercises all rely on the same fixed version and loaded list.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;
using MetroFramework;
using System.Windows.Forms;
using Torvazo.Formularios.Negocios;





namespace Torvazo.Formularios.Negocios
{
    public class InformacoesFinanceirasNegocios : NegociosBase
    {
        # region . Variaveis .

        /// <summary>
        /// Current record for the Atribuir setters, Salvar and Atualizar.
        /// VerificarExistenciaPlanoConta and ImportarXml overwrite it as they loop, so after those
        /// calls it holds the last record they handled.
        /// </summary>
        private Entidades.InformacoesFinanceiras _informacoesFinanceiras = null;
        /// <summary>
        /// Pending batch edits, keyed by account number plus exercise number;
        /// AdicionarListaAlteracao fills it and AtualizarLista writes it. It is never cleared here,
        /// so a second AtualizarLista writes the same records again.
        /// </summary>
        private List<Entidades.InformacoesFinanceiras> _informacoesFinanceirasAlteracao = null;
        /// <summary>
        /// Rows loaded once by the numbered constructor. ExportarXml serializes this list and
        /// VerificarErros validates it; ImportarXml does not reload it.
        /// </summary>
        private List<Entidades.InformacoesFinanceiras> _informacoesFinanceirasList = null;
        /// <summary>
        /// Stays -1 with the parameterless constructor until ImportarXml assigns it from its first
        /// parameter.
        /// </summary>
        private long _numeroSequencialDocumento = -1;
        /// <summary>
        /// Holds the result of the last ListarDominios call, which both returns it and keeps it
        /// here.
        /// </summary>
        private IList<DetalheDominio> _dominios;

        /// <summary>
        /// Each ASSINATURA constant is passed as the second constructor argument to the data class
        /// of matching name; they are used as given and never changed.
        /// </summary>
        private const string ASSINATURA_INFORMACOESFINANCEIRAS = "CD50FAAB-246B-47ee-A192-83AE3209C9A8";
        private const string ASSINATURA_PLANOCONTAS = "4F97C3BE-0A4C-4320-AD3B-733256F54EC0";
        private const string ASSINATURA_DATASEXERCICIOSOCIAL = "E3BC677D-5911-4605-9B25-D00338E37E50";
        private const string ASSINATURA_VERSAO_PLANO_CONTAS = "72003437-BF12-4f43-90BD-C355DAC90513";
        private const string ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS = "2A2F0729-F484-42e0-8E95-90EBE6281C6C";

        /// <summary>
        /// Appended to a folder path as "\InformacoesFinanceiras.xml" by ExportarXml, and by
        /// ImportarXml when its path has no ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "InformacoesFinanceiras.xml";
        /// <summary>
        /// Filled from the database by the numbered constructor, or by ImportarXml. Compared with
        /// TipoDocumento.DFP to decide whether account descriptions get refreshed from the current
        /// account list.
        /// </summary>
        private int _codigoTipoDocumento;
        /// <summary>
        /// The VersaoPlanoConta this instance works with. Listar stamps it onto every row, and
        /// ListarInformacoesFinanceiras and VerificarExistenciaPlanoConta query accounts with it.
        /// Until a constructor or ImportarXml replaces it, it is an empty new object.
        /// </summary>
        Entidades.VersaoPlanoConta versaoPConNew = new Entidades.VersaoPlanoConta();
        # endregion




        /// <summary>
        /// Construtor da classe InformacoesFinanceirasNegocios
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        public InformacoesFinanceirasNegocios(long numeroSequencialDocumento)
        {
            // Must come first: RecuperarCodigoTipoDocumento reads this field, and the version
            // lookups below need the type code it returns.
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _codigoTipoDocumento = RecuperarCodigoTipoDocumento();

            Entidades.VersaoPlanoConta versaoPCon = new VersaoPlanoConta();
            using (Torvazo.Formularios.Dados.VersaoPlanoContaDados versaoPlanoContaDados = new Torvazo.Formularios.Dados.VersaoPlanoContaDados(Database, ASSINATURA_VERSAO_PLANO_CONTAS))
            {
                // The active version for this document type; it is only used below when the
                // document has no stored control version yet.
                versaoPCon = versaoPlanoContaDados.ListarAtiva(4, _codigoTipoDocumento, 3, 1);
            }

            using (Torvazo.Formularios.Dados.ControleVersaoPlanoContaDados controleVersaoPlanoContaDados = new Torvazo.Formularios.Dados.ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
            {
                // A stored control version wins. Only on the first construction for a document
                // (null here) is the active version saved and adopted, so later constructions keep
                // the same version even if the active one changes.
                versaoPConNew = controleVersaoPlanoContaDados.Selecionar(_numeroSequencialDocumento, _codigoTipoDocumento);
                if (versaoPConNew == null)
                {
                    controleVersaoPlanoContaDados.Salvar(_numeroSequencialDocumento, versaoPCon);
                    versaoPConNew = versaoPCon;
                }
            }

            _informacoesFinanceiras = new Entidades.InformacoesFinanceiras();
            _informacoesFinanceirasAlteracao = new List<Entidades.InformacoesFinanceiras>();
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _informacoesFinanceirasList = new List<InformacoesFinanceiras>();
            // Runs last because Listar stamps versaoPConNew onto each row, and that field is only
            // final after the block above.
            _informacoesFinanceirasList.AddRange(Listar());
        }

        /// <summary>
        /// Touches no database. The document number stays -1 and versaoPConNew stays empty, so this
        /// form suits ImportarXml, which sets both itself.
        /// </summary>
        public InformacoesFinanceirasNegocios()
        {
            _informacoesFinanceiras = new Entidades.InformacoesFinanceiras();
            _informacoesFinanceirasAlteracao = new List<Entidades.InformacoesFinanceiras>();
            _informacoesFinanceirasList = new List<InformacoesFinanceiras>();
        }

        /// <summary>
        /// Metodo Selecionar da classe InformacoesFinanceirasNegocios
        /// </summary>
        /// <param name="numeroExercicioSocial"></param>
        /// <param name="numeroConta"></param>
        /// <param name="numeroSequencialDocumento"></param>
        /// <returns></returns>
        public Entidades.InformacoesFinanceiras Selecionar(int numeroExercicioSocial, string numeroConta, int numeroSequencialDocumento)
        {
            // Looks up one row by exercise, account and document. VerificarExistenciaPlanoConta
            // treats a null result as a missing row that it must create.
            try
            {
                using (Torvazo.Formularios.Dados.InformacoesFinanceirasDados informacoesFinanceirasDados = new Torvazo.Formularios.Dados.InformacoesFinanceirasDados(Database, ASSINATURA_INFORMACOESFINANCEIRAS))
                {

                   return  informacoesFinanceirasDados.Selecionar(numeroExercicioSocial, numeroConta, numeroSequencialDocumento);
                    
                }
  
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Metodo Atualizar da classe InformacoesFinanceirasNegocios
        /// </summary>
        public void Atualizar()
        {
            // Updates the current record, then calls AtualizarPendenciaDocumento. If the update
            // throws, the pendency call is skipped and the exception is rethrown unchanged.
            try
            {
                using (Torvazo.Formularios.Dados.InformacoesFinanceirasDados informacoesFinanceirasDados = new Torvazo.Formularios.Dados.InformacoesFinanceirasDados(Database, ASSINATURA_INFORMACOESFINANCEIRAS))
                {

                    informacoesFinanceirasDados.Atualizar(_informacoesFinanceiras);

                }

                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);

            }
            catch (Exception Ex)
            {
                throw;
            }

        }


        /// <summary>
        /// Metodo AtualizarLista da classe InformacoesFinanceirasNegocios
        /// </summary>
        public void AtualizarLista()
        {
            try
            {
                // One data object serves the whole batch. With an empty list nothing is written,
                // yet AtualizarPendenciaDocumento still runs once.
                using (Torvazo.Formularios.Dados.InformacoesFinanceirasDados informacoesFinanceirasDados = new Torvazo.Formularios.Dados.InformacoesFinanceirasDados(Database, ASSINATURA_INFORMACOESFINANCEIRAS))
                {

                    foreach (Entidades.InformacoesFinanceiras info in _informacoesFinanceirasAlteracao)
                    {
                        informacoesFinanceirasDados.Atualizar(info);
                    }



                }

                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception Ex)
            {
                throw;
            }


        }

        /// <summary>
        /// Metodo Salvar da classe InformacoesFinanceirasNegocios
        /// </summary>
        public void Salvar()
        {
            try
            {
                // Inserts the current record. VerificarExistenciaPlanoConta and ImportarXml call
                // this once per record, so AtualizarPendenciaDocumento also runs once per inserted
                // record.
                using (Torvazo.Formularios.Dados.InformacoesFinanceirasDados informacoesFinanceirasDados = new Torvazo.Formularios.Dados.InformacoesFinanceirasDados(Database, ASSINATURA_INFORMACOESFINANCEIRAS))
                {

                    informacoesFinanceirasDados.Salvar(_informacoesFinanceiras);

                }

                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception Ex)
            {
                throw;
            }


        }


        /// <summary>
        /// Metodo AtribuirDetalhePlanoConta da classe InformacoesFinanceirasNegocios
        /// </summary>
        /// <param name="detalhePlanoConta"></param>
        public void AtribuirDetalhePlanoConta(Entidades.DetalhePlanoConta detalhePlanoConta)
        {
            try
            {
                _informacoesFinanceiras.DetalhePlanoConta = detalhePlanoConta;
            }
            catch (Exception Ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Metodo AtribuirDescricaoConta da classe InformacoesFinanceirasNegocios
        /// </summary>
        /// <param name="descricao"></param> 
        public void AtribuirDescricaoConta(string descricao)
        {
            try
            {
                // Needs _informacoesFinanceiras.DetalhePlanoConta to be set, for example by
                // AtribuirDetalhePlanoConta; if it is null this throws a NullReferenceException,
                // which is rethrown.
                _informacoesFinanceiras.DetalhePlanoConta.DescricaoConta = descricao;
            }
            catch (Exception Ex)
            {
                throw;
            }


        }


        /// <summary>
        /// Metodo AtribuirNumeroExercicioSocial da classe InformacoesFinanceirasNegocios
        /// </summary>
        /// <param name="numeroExercicioSocial"></param>
        public void AtribuirNumeroExercicioSocial(int numeroExercicioSocial)
        {
            try
            {
                // Needs DatasExerciciosSociais on the current record; a null there throws and is
                // rethrown.
                _informacoesFinanceiras.DatasExerciciosSociais.NumeroExercicioSocial = numeroExercicioSocial;
            }
            catch (Exception Ex)
            {
                throw;
            }


        }


        /// <summary>
        /// Metodo AtribuirValorConta da classe InformacoesFinanceirasNegocios
        /// </summary>
        /// <param name="valorConta"></param>
        public void AtribuirValorConta(decimal valorConta)
        {
            try
            {
                _informacoesFinanceiras.ValorConta = valorConta;

            }
            catch (Exception Ex)
            {
                throw;
            }


        }

        /// <summary>
        /// Metodo AdicionarListaAlteracao da classe InformacoesFinanceirasNegocios
        /// </summary> 
        /// <param name="info"></param>
        public void AdicionarListaAlteracao(Entidades.InformacoesFinanceiras info)
        {
            try
            {
                // Works as an upsert keyed by account number and exercise number. With (conta A,
                // exercise 1) already at index 0, adding another (A, 1) replaces index 0, while
                // (A, 2) is appended as a new entry.
                int posicaoAlterarLista = -1;
                int i = 0;
                foreach (Entidades.InformacoesFinanceiras informacao in _informacoesFinanceirasAlteracao)
                {
                    // Only reached when the list is not empty, so an info with a null
                    // DetalhePlanoConta, PlanoConta or DatasExerciciosSociais passes silently the
                    // first time but throws on later calls.
                    if (info.DetalhePlanoConta.PlanoConta.NumeroConta == informacao.DetalhePlanoConta.PlanoConta.NumeroConta
                        && info.DatasExerciciosSociais.NumeroExercicioSocial == informacao.DatasExerciciosSociais.NumeroExercicioSocial)
                    {
                        posicaoAlterarLista = i;
                        break;
                    }
                    i = i + 1;
                }

                if (posicaoAlterarLista > -1)
                {
                    _informacoesFinanceirasAlteracao[posicaoAlterarLista] = info;
                }
                else
                {
                    _informacoesFinanceirasAlteracao.Add(info);
                }

            }
            catch (Exception Ex)
            {
                throw;
            }

        }

        # region . Carregar Combos .
        /// <summary>
        /// Metodo ListarDominios da classe InformacoesFinanceirasNegocios
        /// </summary>
        /// <param name="tipoDominio"></param>
        /// <returns></returns>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
        {
            // The short overload passes TipoDominio.Desconhecido and code 0 for the recursive
            // parameters.
            return ListarDominios(tipoDominio, TipoDominio.Desconhecido, 0);
        }

        /// <summary>
        /// Metodo ListarDominios da classe InformacoesFinanceirasNegocios
        /// </summary>
        /// <param name="tipoDominio"></param>
        /// <param name="tipoDominioRecursivo"></param>
        /// <param name="codigoSelecionado"></param>
        /// <returns></returns>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            // The domain version comes from the document's current domain for this type. Going
            // through ToString and Convert.ToInt16 throws OverflowException for a version above
            // 32767.
            short numeroVersaoDominio = (Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, Convert.ToInt32(tipoDominio)).NumeroVersaoDominio.ToString()));
            // The same version number is passed twice, together with the configured language.
            _dominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, numeroVersaoDominio, numeroVersaoDominio, tipoDominio, tipoDominioRecursivo, codigoSelecionado);

            return _dominios;
        }

       /// <summary>
        /// Metodo ListarDominiosTipoInfomarcoesFinanceiras da classe InformacoesFinanceirasNegocios
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarDominiosTipoInfomarcoesFinanceiras()
        {
            // Domain list of type TipoDemonstracoesFinanceiras for the form's combo box.
            return ListarDominios(TipoDominio.TipoDemonstracoesFinanceiras);
        }
        # endregion

        /// <summary>
        /// Metodo Listar da classe InformacoesFinanceirasNegocios
        /// </summary>
        /// <returns></returns>
        public IList<Entidades.InformacoesFinanceiras> Listar()
        {
            try
            {
                using (Torvazo.Formularios.Dados.InformacoesFinanceirasDados infoFinanceirasDados = new Torvazo.Formularios.Dados.InformacoesFinanceirasDados(Database, ASSINATURA_INFORMACOESFINANCEIRAS))
                {
                    IList<InformacoesFinanceiras> listainfoFinanceirasNovo = new List<InformacoesFinanceiras>();
                    // Reads the rows for the instance's document number, not for a parameter. With
                    // the parameterless constructor that number is -1 until ImportarXml sets it.
                    foreach (InformacoesFinanceiras info in infoFinanceirasDados.Listar(_numeroSequencialDocumento))
                    {
                        // Overwrites whatever version the row carried with the version this
                        // instance fixed, so every returned record shows the same
                        // VersaoPlanoConta. This requires DetalhePlanoConta.PlanoConta to be
                        // non-null on each row.
                        info.DetalhePlanoConta.PlanoConta.VersaoPlanoConta = versaoPConNew;
                        listainfoFinanceirasNovo.Add(info);
                    }
                    return listainfoFinanceirasNovo;
                }
                
                

            }
            catch (Exception Ex)
            {
                throw;
            }

        }
    

        /// <summary>
        /// Metodo VerificarExistenciaPlanoConta da classe InformacoesFinanceirasNegocios
        /// </summary>
        public void VerificarExistenciaPlanoConta()
        {
            // Makes sure every pair of account and registered exercise has a stored row. For
            // example, 30 accounts and 3 exercises give 90 Selecionar calls, and only missing
            // pairs are inserted.
            using (Torvazo.Formularios.Dados.DetalhePlanoContaDados detalhePlanoContaDados = new Torvazo.Formularios.Dados.DetalhePlanoContaDados(Database, ASSINATURA_PLANOCONTAS))
            {
                foreach (Entidades.DetalhePlanoConta detalhePlanoConta in detalhePlanoContaDados.ListarInformacoesFinanceiras(Idioma.IdiomaConfigurado, versaoPConNew))
                {
                    // A new exercise-dates data object is opened for each account. Convert.ToInt32
                    // throws OverflowException for a document number above the int range.
                    using (Torvazo.Formularios.Dados.DatasExerciciosSociaisDados datasExerciciosSociaisDados = new Torvazo.Formularios.Dados.DatasExerciciosSociaisDados(Database, ASSINATURA_DATASEXERCICIOSOCIAL, Convert.ToInt32(_numeroSequencialDocumento)))
                    {
                        foreach (Entidades.DatasExerciciosSociais datasExerciciosSociais in datasExerciciosSociaisDados.Listar())
                        {
                            _informacoesFinanceiras = new Entidades.InformacoesFinanceiras();
                            _informacoesFinanceiras = Selecionar(datasExerciciosSociais.NumeroExercicioSocial, detalhePlanoConta.PlanoConta.NumeroConta, Convert.ToInt32(_numeroSequencialDocumento));

                            if (_informacoesFinanceiras == null)
                            {
                                _informacoesFinanceiras = new Entidades.InformacoesFinanceiras();
                                _informacoesFinanceiras.DetalhePlanoConta = detalhePlanoConta;
                                _informacoesFinanceiras.DescricaoConta = detalhePlanoConta.DescricaoConta;
                                _informacoesFinanceiras.DatasExerciciosSociais = datasExerciciosSociais;
                                _informacoesFinanceiras.FomularioReferencia.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                                _informacoesFinanceiras.ValorConta = 0;
                                Salvar();
                            }



                        }

                    }


                }
            }
        }


        /// <summary>
        /// Metodo ExportarXml da classe InformacoesFinanceirasNegocios 
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            // The argument is treated as a folder, so "X" becomes "X\InformacoesFinanceiras.xml".
            caminhoArquivo += "\\" + NOME_ARQUIVO_XML;

            // Writes only when a current record exists, but what it serializes is
            // _informacoesFinanceirasList, the list filled by the numbered constructor.
            if (_informacoesFinanceiras != null)
            {
                Utilidades.Serializador.SerializarXml<List<Entidades.InformacoesFinanceiras>>(_informacoesFinanceirasList, caminhoArquivo);
            }
        }

        /// <summary>
        /// Metodo ImportarXml da classe InformacoesFinanceirasNegocios
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="parametros"></param>
        /// <returns></returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            //Assiantura "numeroSequencialDocumento"
            if (!caminhoArquivo.Contains(".xml")) caminhoArquivo += "\\" + NOME_ARQUIVO_XML;

            // parametros[0] must be present and parse as an int under Idioma.Cultura. A long above
            // int range or a non-numeric value throws here, before any database work.
            var numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);
            _numeroSequencialDocumento = Convert.ToInt64(numeroSequencialDocumento);

            List<InformacoesFinanceiras> listaInformacaoFinanceira = null;

            FormularioReferenciaNegocios formularioReferenciaNegocios = new FormularioReferenciaNegocios();
            FormularioReferencia formRefer = new FormularioReferencia();
            formRefer = formularioReferenciaNegocios.Selecionar(Convert.ToInt64(numeroSequencialDocumento));

            DocumentoNegocios documentoNegocios = new Torvazo.Formularios.Negocios.DocumentoNegocios();
            // The type code is read again here because this instance may have been built without a
            // document number.
            _codigoTipoDocumento = documentoNegocios.ObterCodigoTipoDocumento(Convert.ToInt64(numeroSequencialDocumento));
            
            // Runs before the filter below, which reads the ExisteExecicioSocial1 to 4 flags.
            VerificarExercicioSocial(numeroSequencialDocumento);

            try
            {
                IList<InformacoesFinanceiras> ListaInformacaoFinanceira = new List<InformacoesFinanceiras>();
                ListaInformacaoFinanceira = Utilidades.Serializador.DeserializarXml<List<InformacoesFinanceiras>>(caminhoArquivo);
                listaInformacaoFinanceira = new List<InformacoesFinanceiras>();
                DataUltimaInformacaoContabilNegocios dataUltimaInformacaoContabilNegocios = new DataUltimaInformacaoContabilNegocios();
                // A null deserialization result ends the import with OBJETO_DESERIALIZADO_VAZIO.
                // An empty list is accepted, keeps no records, and falls through to the fallback
                // version.
                if (ListaInformacaoFinanceira != null)
                {
                        foreach (var info in ListaInformacaoFinanceira)
                        {
                            // A record is kept only when its exercise is registered for the
                            // document: exercises 2 to 4 by their flag, and exercise 1 also needs
                            // a DataUltimaInformacaoContabil entry. Exercise numbers outside 1 to
                            // 4 are always dropped.
                            if ((info.DatasExerciciosSociais.NumeroExercicioSocial == 1 && ExisteExecicioSocial1 && dataUltimaInformacaoContabilNegocios.Selecionar(numeroSequencialDocumento, info.DatasExerciciosSociais.NumeroExercicioSocial) != null) ||
                                (info.DatasExerciciosSociais.NumeroExercicioSocial == 2 && ExisteExecicioSocial2 ) ||
                                (info.DatasExerciciosSociais.NumeroExercicioSocial == 3 && ExisteExecicioSocial3 ) ||
                                (info.DatasExerciciosSociais.NumeroExercicioSocial == 4 && ExisteExecicioSocial4 ))
                                {
                                    listaInformacaoFinanceira.Add(info);
                                }
                        }

                        
                    Entidades.VersaoPlanoConta versaoPCon = new VersaoPlanoConta();
                    using (Torvazo.Formularios.Dados.VersaoPlanoContaDados versaoPlanoContaDados = new Torvazo.Formularios.Dados.VersaoPlanoContaDados(Database, ASSINATURA_VERSAO_PLANO_CONTAS))
                    {
                        // Fallback version, looked up by type code with fixed arguments. It is
                        // used when the file carries no usable version.
                        versaoPCon = versaoPlanoContaDados.Selecionar(_codigoTipoDocumento.ToString(), "4", "1", "3", "1");
                    }

                    using (Torvazo.Formularios.Dados.ControleVersaoPlanoContaDados controleVersaoPlanoContaDados = new Torvazo.Formularios.Dados.ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
                    {
                        // When records were kept, the first one decides the version for the whole
                        // import; a number of "0" or an empty number falls back to versaoPCon.
                        // Whichever version wins is saved as the document's control version before
                        // any row is written.
                        if (listaInformacaoFinanceira.Count > 0)
                        {
                            versaoPConNew = listaInformacaoFinanceira[0].DetalhePlanoConta.PlanoConta.VersaoPlanoConta;
                            if (versaoPConNew.NumeroVersaoPlanoConta == "0" || String.IsNullOrEmpty(versaoPConNew.NumeroVersaoPlanoConta))
                            {
                                versaoPConNew = versaoPCon;
                            }
                            controleVersaoPlanoContaDados.Salvar(_numeroSequencialDocumento, versaoPConNew);
                        }
                        else
                        {
                            controleVersaoPlanoContaDados.Salvar(_numeroSequencialDocumento, versaoPCon);
                            versaoPConNew = versaoPCon;
                        }
                    }
                    
                    Entidades.Documento documento = documentoNegocios.Selecionar(Convert.ToInt64(numeroSequencialDocumento));

                    // Must run after versaoPConNew is settled above, because it lists accounts for
                    // that version.
                    IList<Entidades.DetalhePlanoConta> detalheContaPresente = ListarInformacoesFinanceiras();
                        // A missing document, or one with a ProtocoloEntrega, takes the insert
                        // path for every kept record. Any other document takes the update path,
                        // where only records that match existing rows are written.
                        if (documento == null ||  !String.IsNullOrEmpty(documento.ProtocoloEntrega))
                        {
                            foreach (var info in listaInformacaoFinanceira)
                            {
                                if (_codigoTipoDocumento == (int)TipoDocumento.DFP)
                                {
                                    // DFP only: the first current account with the same number and
                                    // a different description replaces the imported description,
                                    // then the search stops.
                                    for (int i = 0; i < detalheContaPresente.Count; i++)
                                    {
                                        if (detalheContaPresente[i].PlanoConta.NumeroConta.ToString() == info.DetalhePlanoConta.PlanoConta.NumeroConta.ToString())
                                        {
                                            if (detalheContaPresente[i].DescricaoConta.ToString() != info.DescricaoConta.ToString())
                                            {
                                                info.DescricaoConta = detalheContaPresente[i].DescricaoConta;
                                                break;
                                            }
                                        }
                                    }


                                }
                                // formRefer replaces the record's FomularioReferencia before
                                // Salvar, so the inserted row is tied to the referenced form
                                // loaded for this document.
                                _informacoesFinanceiras = info;
                                _informacoesFinanceiras.FomularioReferencia = formRefer;
                                Salvar();
                            }
                        }
                        else
                        {

                            // Creates zero-valued rows for any missing account and exercise pair,
                            // so that the Listar call below returns a row for every current
                            // account.
                            VerificarExistenciaPlanoConta();

                            IList<InformacoesFinanceiras> listainformacoesFinanceiras = Listar();
                            List<InformacoesFinanceiras> listaInformacoesFinanceirasCorrigir = new List<InformacoesFinanceiras>();
                            listaInformacoesFinanceirasCorrigir.AddRange(listainformacoesFinanceiras);
                            InformacoesFinanceiras informacaoFinancCorrigir = null;

                            foreach (InformacoesFinanceiras info in listaInformacaoFinanceira)
                            {

                                // Matches on account number alone and takes the first stored row
                                // found, whatever its exercise. The imported record is then
                                // written with its own exercise number.
                                informacaoFinancCorrigir = listaInformacoesFinanceirasCorrigir.Find(
                                    i => info.DetalhePlanoConta.PlanoConta.NumeroConta == i.DetalhePlanoConta.PlanoConta.NumeroConta );


                                if (informacaoFinancCorrigir != null)
                                {
                                    // An imported record is written only when its description
                                    // equals the stored one. Records with a changed description,
                                    // or with no stored row for the account, are skipped.
                                    if (informacaoFinancCorrigir.DescricaoConta == info.DescricaoConta)
                                    {
                                    _informacoesFinanceiras = info;
                                    _informacoesFinanceiras.FomularioReferencia = formRefer;
                                    Atualizar();
                                    }
                                }

                        }
                    }
                    

                }
                else
                {
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }

            }
            catch (Exception Ex)
            {
                throw;
            }
            
            // Always null on success; callers learn of failure only through the exceptions
            // rethrown above.
            return null;

        }

        /// <summary>
        /// Metodo ImportarXmlQuadro da classe InformacoesFinanceirasNegocios
        /// </summary> 
        /// <param name="caminhoArquivo"></param>
        /// <param name="numeroSequencialDocto"></param>
        /// <returns></returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (Torvazo.Formularios.Dados.InformacoesFinanceirasDados info = new Torvazo.Formularios.Dados.InformacoesFinanceirasDados(Database, ASSINATURA_INFORMACOESFINANCEIRAS))
            {
                // Clears all stored rows of the document and then its control version, so the
                // ImportarXml call below saves a fresh version and takes the ProtocoloEntrega or
                // update path against an empty table.
                info.Excluir(numeroSequencialDocto);
            }

            using (Torvazo.Formularios.Dados.ControleVersaoPlanoContaDados controleVersaoPlanoContaDados = new Torvazo.Formularios.Dados.ControleVersaoPlanoContaDados(Database, ASSINATURA_CONTROLE_VERSAO_PLANO_CONTAS))
            {
                controleVersaoPlanoContaDados.Excluir(numeroSequencialDocto, 0, 0, 0, 0);
            }

            // The long is boxed as parametros[0] and reparsed as an int, so a document number
            // above int range fails there.
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// Metodo VerificarErros da classe InformacoesFinanceirasNegocios 
        /// </summary>
        /// <returns></returns>
        public override IList<Entidades.Validador> VerificarErros()
        {
            // Collects problems as Validador entries instead of throwing. Each entry carries a
            // tag, a severity, a message and the origin "InformacaoFinanceira".
            IList<Entidades.Validador> validador = new List<Entidades.Validador>();
            String tag = String.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios ArvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Entidades.Documento documento = new Entidades.Documento();
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);

            // Resolves the field tag of this form's group and box; all entries below use it
            // directly or with a suffix.
            tag = ArvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento, documento.CodigoTipoDocumento, "FormularioInformacaoFinanceira");

            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(tag, _numeroSequencialDocumento);

            Entidades.Validador valida = null;
            FormularioReferenciaNegocios formNegocios = new FormularioReferenciaNegocios(_numeroSequencialDocumento);

            try
            {
                // Any exception from assigning the financial-information type is turned into an
                // entry. The entry is an error when the stored code is 0 and a warning otherwise.
                formNegocios.AtribuirTipoInformacoesFinanceiras(formNegocios.RetornarCodigoTipoInformacaoFinanceira());
            }
            catch (Exception ex)
            {
                valida = new Entidades.Validador();
                // String concatenation, so tag "T" gives "T14".
                valida.TagCampo = tag + 14;
                bool campoVazio = formNegocios.RetornarCodigoTipoInformacaoFinanceira() == 0;

                if (campoVazio)
                {
                    valida.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(valida.TagCampo, TipoVerificacaoErro.ERRO);

                }
                else
                {
                    valida.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(valida.TagCampo, TipoVerificacaoErro.WARNING);


                }
                valida.MensagemExcecao = ex.Message;
                valida.OrigemExcecao = "InformacaoFinanceira";

                validador.Add(valida);

            }

            // Checks the list loaded at construction. With the parameterless constructor it is
            // always empty, so that instance always reports NENHUM_REGISTRO_CADASTRADO.
            if (_informacoesFinanceirasList.Count <= 0)
            {
                try
                {
                    // Each throw-and-catch here only builds the entry message from
                    // ValorInvalidoExcecao for the given key.
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception ex)
                {

                    valida = new Entidades.Validador();
                    valida.TagCampo = tag;
                    valida.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(valida.TagCampo, TipoVerificacaoErro.ERRO);
                    valida.MensagemExcecao = ex.Message;
                    valida.OrigemExcecao = "InformacaoFinanceira";
                
                    validador.Add(valida);
                }
            }

            else
            {

                List<Entidades.InformacoesFinanceiras> listaPrimeiroExercicioSocial = _informacoesFinanceirasList.FindAll(p => p.DatasExerciciosSociais.NumeroExercicioSocial == 1);
                List<Entidades.InformacoesFinanceiras> listaSegundoExercicioSocial = _informacoesFinanceirasList.FindAll(p => p.DatasExerciciosSociais.NumeroExercicioSocial == 2);
                List<Entidades.InformacoesFinanceiras> listaTerceiroExercicioSocial = _informacoesFinanceirasList.FindAll(p => p.DatasExerciciosSociais.NumeroExercicioSocial == 3);
                List<Entidades.InformacoesFinanceiras> listaQuartoExercicioSocial = _informacoesFinanceirasList.FindAll(p => p.DatasExerciciosSociais.NumeroExercicioSocial == 4);

                bool dadosPrimeiroExercicioPreenchido = false;
                bool dadosSegundoExercicioPreenchido = false;
                bool dadosTerceiroExercicioPreenchido = false;
                bool dadosQuartoExercicioPreenchido = false;
                bool possuiPrrimeiroExercicioCadastrado = false;
                bool possuiSegundoExercicioCadastrado = false;
                bool possuiTerceiroExercicioCadastrado = false;
                bool possuiQuartoExercicioCadastrado = false;

                DatasExerciciosSociaisNegocios datasExerciciosSocialNegocios = new DatasExerciciosSociaisNegocios(Convert.ToInt32(documento.NumeroSequencialDocumento));

                // An exercise counts as registered when the document's exercise dates list it.
                // Exercise 1 also needs a DataUltimaInformacaoContabil entry.
                foreach (DatasExerciciosSociais exercicioSocial in datasExerciciosSocialNegocios.Listar())
                {
                    if (exercicioSocial.NumeroExercicioSocial == 1)
                    {
                        DataUltimaInformacaoContabilNegocios dataUltimaInformacaoContabilNegocios = new DataUltimaInformacaoContabilNegocios();

                        if (dataUltimaInformacaoContabilNegocios.Selecionar(Convert.ToInt32(_numeroSequencialDocumento), exercicioSocial.NumeroExercicioSocial) != null)
                        {
                            possuiPrrimeiroExercicioCadastrado = true;
                        }
                    }
                    else if (exercicioSocial.NumeroExercicioSocial == 2)
                    {
                        possuiSegundoExercicioCadastrado = true;
                    }
                    else if (exercicioSocial.NumeroExercicioSocial == 3)
                    {
                        possuiTerceiroExercicioCadastrado = true;
                    }
                    else if (exercicioSocial.NumeroExercicioSocial == 4)
                    {
                        possuiQuartoExercicioCadastrado = true;
                    }
                }

                // An exercise that is not registered counts as filled, so it never raises an
                // entry. A registered exercise is filled when at least one of its records has a
                // ValorConta other than 0.
                if (!possuiPrrimeiroExercicioCadastrado)
                {
                    dadosPrimeiroExercicioPreenchido = true;

                }
                else
                {
                    foreach (InformacoesFinanceiras infoFinanceira in listaPrimeiroExercicioSocial)
                    {
                        if (infoFinanceira.ValorConta != 0)
                        {
                            dadosPrimeiroExercicioPreenchido = true;
                            break;
                        }
                    }
                }

                if (!possuiSegundoExercicioCadastrado)
                {
                    dadosSegundoExercicioPreenchido = true;

                }
                else
                {
                    foreach (InformacoesFinanceiras infoFinanceira in listaSegundoExercicioSocial)
                    {
                        if (infoFinanceira.ValorConta != 0)
                        {
                            dadosSegundoExercicioPreenchido = true;
                            break;
                        }
                    }
                }

                if (!possuiTerceiroExercicioCadastrado)
                {
                    dadosTerceiroExercicioPreenchido = true;
                }
                else
                {
                    foreach (InformacoesFinanceiras infoFinanceira in listaTerceiroExercicioSocial)
                    {
                        if (infoFinanceira.ValorConta != 0)
                        {
                            dadosTerceiroExercicioPreenchido = true;
                            break;
                        }
                    }
                }

                if (!possuiQuartoExercicioCadastrado)
                {
                    dadosQuartoExercicioPreenchido = true;
                }
                else
                {
                    foreach (InformacoesFinanceiras infoFinanceira in listaQuartoExercicioSocial)
                    {
                        if (infoFinanceira.ValorConta != 0)
                        {
                            dadosQuartoExercicioPreenchido = true;
                            break;
                        }
                    }
                }

                // At most one DADOS_PERIODO_NAO_PREENCHIDO entry results. If exercise 1 is
                // registered and all its values are 0, that is an error. If exercise 1 holds, say,
                // 1500 but exercise 3 is registered with only zeros, that is a warning.
                if (possuiPrrimeiroExercicioCadastrado)
                {
                    if (!dadosPrimeiroExercicioPreenchido)
                    {
                        try
                        {
                            throw new ValorInvalidoExcecao("DADOS_PERIODO_NAO_PREENCHIDO");
                        }
                        catch (Exception ex)
                        {
                            valida = new Entidades.Validador();
                            valida.TagCampo = tag;
                            valida.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(valida.TagCampo, TipoVerificacaoErro.ERRO);
                            valida.MensagemExcecao = ex.Message;
                            valida.OrigemExcecao = "InformacaoFinanceira";
                            
                            validador.Add(valida);
                        }
                    }
                    else if (!(dadosSegundoExercicioPreenchido && dadosTerceiroExercicioPreenchido && dadosQuartoExercicioPreenchido))
                    {
                        try
                        {
                            throw new ValorInvalidoExcecao("DADOS_PERIODO_NAO_PREENCHIDO");
                        }
                        catch (Exception ex)
                        {
                            valida = new Entidades.Validador();
                            valida.TagCampo = tag;
                            // Warnings use TipodeExcecao.Aviso directly, while errors take their
                            // severity from RetornaExcecao with ERRO.
                            valida.TipoExcecao = TipodeExcecao.Aviso;
                            valida.MensagemExcecao = ex.Message;
                            valida.OrigemExcecao = "InformacaoFinanceira";

                            validador.Add(valida);
                        }
                    }
                }
                else if (!dadosSegundoExercicioPreenchido)
                {
                    try
                    {
                        throw new ValorInvalidoExcecao("DADOS_PERIODO_NAO_PREENCHIDO");
                    }
                    catch (Exception ex)
                    {
                        valida = new Entidades.Validador();
                        valida.TagCampo = tag;
                        valida.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(valida.TagCampo, TipoVerificacaoErro.ERRO);
                        valida.MensagemExcecao = ex.Message;
                        valida.OrigemExcecao = "InformacaoFinanceira";

                        validador.Add(valida);

                    }
                }
                else if (!(dadosTerceiroExercicioPreenchido && dadosQuartoExercicioPreenchido))
                {
                    try
                    {
                        throw new ValorInvalidoExcecao("DADOS_PERIODO_NAO_PREENCHIDO");
                    }
                    catch (Exception ex)
                    {
                        valida = new Entidades.Validador();
                        valida.TagCampo = tag;
                        valida.TipoExcecao = TipodeExcecao.Aviso;
                        valida.MensagemExcecao = ex.Message;
                        valida.OrigemExcecao = "InformacaoFinanceira";

                        validador.Add(valida);
                    }
                }
            }

            return validador;
        }

        /// <summary>
        /// Copies the old document's rows into the new document, writing each directly through the
        /// data class. AtualizarPendenciaDocumento is not called here.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
           
            // Runs before the loop, which reads the ExisteExecicioSocial3 and 4 flags.
            VerificarExercicioSocial(numeroSequencialDocumentoNovo);
            // The account list uses this instance's versaoPConNew, not a version looked up for the
            // new document.
            IList<DetalhePlanoConta> detalheContaPresente = ListarInformacoesFinanceiras();
            using (Torvazo.Formularios.Dados.InformacoesFinanceirasDados info = new InformacoesFinanceirasDados(Database, ASSINATURA_INFORMACOESFINANCEIRAS))
            {
                List<InformacoesFinanceiras> informacoesFinanceiras = new List<InformacoesFinanceiras>();
                informacoesFinanceiras.AddRange(info.Listar(numeroSequencialDocumentoAntigo));
                
                foreach (var infoFinanceira in informacoesFinanceiras)
                {
                    if (_codigoTipoDocumento == (int)TipoDocumento.DFP)
                    {

                        for (int i = 0; i < detalheContaPresente.Count; i++)
                        {
                            if (detalheContaPresente[i].PlanoConta.NumeroConta.ToString() == infoFinanceira.DetalhePlanoConta.PlanoConta.NumeroConta.ToString())
                            {
                                if (detalheContaPresente[i].DescricaoConta.ToString() != infoFinanceira.DescricaoConta.ToString())
                                {
                                    infoFinanceira.DescricaoConta = detalheContaPresente[i].DescricaoConta;
                                    
                                    break;
                                }
                            }
                        }


                    }
                    // Without a new FRE version, rows shift forward one exercise: exercise 2
                    // becomes 3 when the new document has exercise 3, and 3 becomes 4 when it has
                    // exercise 4. All other rows are not copied. Because of the else-if, a row
                    // moved from 2 to 3 is not moved again.
                    if (!VerificarNovaVersaoFRE(numeroSequencialDocumentoAntigo, numeroSequencialDocumentoNovo))
                    {
                        if (infoFinanceira.DatasExerciciosSociais.NumeroExercicioSocial == 2 && ExisteExecicioSocial3)
                        {
                            infoFinanceira.DatasExerciciosSociais.NumeroExercicioSocial += 1;
                            infoFinanceira.FomularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            info.Salvar(infoFinanceira);
                        }
                        else if (infoFinanceira.DatasExerciciosSociais.NumeroExercicioSocial == 3 && ExisteExecicioSocial4)
                        {
                            infoFinanceira.DatasExerciciosSociais.NumeroExercicioSocial += 1;
                            infoFinanceira.FomularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            info.Salvar(infoFinanceira);
                        }

                    }
                    else
                    {
                        // With a new FRE version, every row is copied with its exercise number
                        // unchanged.
                        infoFinanceira.FomularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        info.Salvar(infoFinanceira);
                    }



                }
            }
        }

        /// <summary>
        /// Metodo BuscarQuantidadeRegistros da classe InformacoesFinanceirasNegocios
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <returns></returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (Torvazo.Formularios.Dados.InformacoesFinanceirasDados informacoesFinanceirasDados = new Torvazo.Formularios.Dados.InformacoesFinanceirasDados(Database, ASSINATURA_INFORMACOESFINANCEIRAS))
                {

                    // Counts rows for the document passed in, not for the instance's document
                    // number.
                    return informacoesFinanceirasDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);

                }

            }
            catch (Exception)
            {
                throw;
            }

        }

        private int RecuperarCodigoTipoDocumento()
        {
            // Reads _numeroSequencialDocumento, so it is only meaningful after that field is set,
            // as the constructor does first.
            using (Torvazo.Formularios.Dados.InformacoesFinanceirasDados info = new Torvazo.Formularios.Dados.InformacoesFinanceirasDados(Database, ASSINATURA_INFORMACOESFINANCEIRAS))
            {
                return info.RecuperarCodigoTipoDocumento(_numeroSequencialDocumento);
            }
        }

        public IList<Entidades.DetalhePlanoConta> ListarInformacoesFinanceiras()
        {

            using (Torvazo.Formularios.Dados.DetalhePlanoContaDados detalhePlanoConta = new Torvazo.Formularios.Dados.DetalhePlanoContaDados(Database, ASSINATURA_PLANOCONTAS))
            {
                // Lists accounts for the configured language and versaoPConNew. ImportarXml and
                // ReaproveitarFormularioReferencia use the result to refresh DFP descriptions.
                return detalhePlanoConta.ListarInformacoesFinanceiras(Idioma.IdiomaConfigurado, versaoPConNew);
            }
        }

    }
}
