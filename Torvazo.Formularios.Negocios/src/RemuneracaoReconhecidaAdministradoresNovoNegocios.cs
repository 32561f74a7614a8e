/*
 * Loads, validates, saves, copies and moves through XML one document's records of the pay
 * recognised for administrators per fiscal year, together with the per-body breakdown rows held by
 * each record. A numbered constructor loads the document, its form reference and the current
 * records into memory. The UI then edits that list through AdicionarItemLista and
 * ExcluirItemLista, and Salvar writes the changes and reloads the list. VerificarErros walks the
 * same in-memory list and collects one Validador per failed rule instead of stopping at the first
 * failure. Import, export and ReaproveitarFormularioReferencia read or write the same two tables
 * directly for a given document number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvazo.Formularios.Entidades;
using System.ComponentModel;
using System.IO;
using Torvazo.Formularios.Excecoes;
using System.Transactions;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Holds the working state for one document: the bound list of records, the queue of records to
    /// delete, and two change-tracking flags. Most operations key everything off
    /// _documento.NumeroSequencialDocumento, so that field has to be set before Listar, Salvar or
    /// the export runs.
    /// </summary>
    public class RemuneracaoReconhecidaAdministradoresNovoNegocios : NegociosBase, IRemuneracaoReconhecidaAdministradoresNegocios
    {

        #region Constantes
        /// <summary>
        /// File name added to a folder path by ExportarXml and, when the given path has no ".xml"
        /// in it, by ImportarXml.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "RemuneracaoReconhecidaAdministradores.xml";
        /// <summary>
        /// Passed to every RemuneracaoReconhecidaAdministradoresDados constructor;
        /// ASSINATURA_CLASSE_DADOS_ORGAO plays the same role for RemuneracaoReconhecidaOrgaoDados.
        /// </summary>
        private const string ASSINATURA_CLASSE_DADOS = "9420D68E-23A3-4DFE-BC95-597BD88B56A1";
        private const string ASSINATURA_CLASSE_DADOS_ORGAO = "6737A4A6-FC80-4214-9061-92731D90EBD4";
        private const string ASSINATURA_FORMULARIO_REFERENCIA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        private const string ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";
        #endregion

        #region Variaveis
        /// <summary>
        /// Records currently shown for editing; replaced wholesale by Listar, by the setter of
        /// ListaEntidade and by ImportarXml.
        /// </summary>
        private BindingList<RemuneracaoReconhecidaAdministradores> _entidades;
        /// <summary>
        /// Records queued for deletion by ExcluirItemLista; Salvar deletes them from the database
        /// and then starts a new empty queue.
        /// </summary>
        private List<RemuneracaoReconhecidaAdministradores> _entidadesExcluidos;
        private DicionarioOperacao<RemuneracaoReconhecidaAdministradores> _dicionarioOperacao;
        /// <summary>
        /// Document number given to the constructor; VerificarErros and Salvar(List) read it, while
        /// Listar and Salvar() read _documento instead, so the two can differ after ImportarXml or
        /// ReaproveitarFormularioReferencia replaces _documento.
        /// </summary>
        private Int64 _numeroSequencialDocumento;
        private FormularioReferencia _formularioReferencia;
        private Documento _documento;
        private BindingList<DetalheDominio> _especieAcoes;
        private BindingList<DetalheDominio> _classeAcoes;
        /// <summary>
        /// Read only by AdicionarItemLista when deciding whether a replacement counts as a change.
        /// </summary>
        private Boolean _carregamentoInicial = false;
        /// <summary>
        /// Set by AdicionarItemLista and cleared only after a Salvar overload completes without an
        /// exception.
        /// </summary>
        private Boolean _houveAlteracao = false;
        #endregion

        #region Construtores
        /// <summary>
        /// Leaves _documento, the entity list and the deletion queue null, so Listar, Salvar and
        /// the list-editing methods need one of the numbered constructors (or a call that assigns
        /// _documento) first.
        /// </summary>
        public RemuneracaoReconhecidaAdministradoresNovoNegocios()
            : base()
        {

        }

        public RemuneracaoReconhecidaAdministradoresNovoNegocios(Int64 numeroSequencialDocumento)
            : base()
        {
            _dicionarioOperacao = new DicionarioOperacao<RemuneracaoReconhecidaAdministradores>();

            _numeroSequencialDocumento = numeroSequencialDocumento;
            // The document has to be loaded before Listar below, because Listar builds its query
            // from _documento.NumeroSequencialDocumento.
            _documento = new DocumentoNegocios(numeroSequencialDocumento).RetornarDocumento();

            // The base class gets the same Documento instance, so both levels refer to one object.
            base.Documento = _documento;

            // The data object is disposed when the block ends; the selected form reference is then
            // linked to the loaded document.
            using (FormularioReferenciaDados dados = new FormularioReferenciaDados(this.Database, ASSINATURA_FORMULARIO_REFERENCIA))
            {
                _formularioReferencia = dados.Selecionar(_numeroSequencialDocumento);
                _formularioReferencia.Documento = _documento;
            }

            // Listar also fills _entidades as a side effect, but this assignment replaces that
            // with the returned list, which holds the same record objects.
            _entidades = Listar();
            _entidadesExcluidos = new List<RemuneracaoReconhecidaAdministradores>();
        }

        /// <summary>
        /// Same steps as the single-argument constructor, with onlyEnet passed through to the
        /// document load, the form-reference select and Listar.
        /// </summary>
        public RemuneracaoReconhecidaAdministradoresNovoNegocios(Int64 numeroSequencialDocumento, bool onlyEnet)
            : base()
        {
            _dicionarioOperacao = new DicionarioOperacao<RemuneracaoReconhecidaAdministradores>();

            _numeroSequencialDocumento = numeroSequencialDocumento;
            _documento = new DocumentoNegocios(numeroSequencialDocumento, onlyEnet).RetornarDocumento();

            base.Documento = _documento;

            using (FormularioReferenciaDados dados = new FormularioReferenciaDados(this.Database, ASSINATURA_FORMULARIO_REFERENCIA))
            {
                _formularioReferencia = dados.Selecionar(_numeroSequencialDocumento, onlyEnet);
                _formularioReferencia.Documento = _documento;
            }

            _entidades = Listar(onlyEnet);
            _entidadesExcluidos = new List<RemuneracaoReconhecidaAdministradores>();
        }
        #endregion

        #region Propriedades
        /// <summary>
        /// Tracks unsaved edits; AdicionarItemLista sets it and a successful Salvar resets it to
        /// false.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        public Documento Documento
        {
            get { return _documento; }
        }

        /// <summary>
        /// Returns the working list; when the field is null the getter first runs Listar, which
        /// assigns a new list to _entidades before it is returned.
        /// </summary>
        public BindingList<RemuneracaoReconhecidaAdministradores> ListaEntidade
        {
            get
            {
                if (_entidades == null)
                    Listar();

                return _entidades;
            }
            set
            {
                _entidades = value;
            }
        }

        public DicionarioOperacao<RemuneracaoReconhecidaAdministradores> DicionarioOperacao
        {
            get { return _dicionarioOperacao; }
            set { _dicionarioOperacao = value; }
        }

        #endregion

        #region Metodos

        #region Exportar/Importar

        /// <summary>
        /// Writes the records of the current document to NOME_ARQUIVO_XML inside the folder
        /// caminhoArquivo, joined with a backslash; for example "C:\dados" becomes
        /// "C:\dados\RemuneracaoReconhecidaAdministradores.xml".
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;

            List<RemuneracaoReconhecidaAdministradores> elementos = new List<RemuneracaoReconhecidaAdministradores>();
            elementos = ListarExportar();

            // No file is written when the listing returns null.
            if (elementos != null)
            {
                Serializador.SerializarXml<List<RemuneracaoReconhecidaAdministradores>>(elementos, caminhoArquivo);
            }
        }

        /// <summary>
        /// Loads records from an XML file into the document whose number is parametros[0] and saves
        /// them as new rows. When the file does not exist the method does nothing. It returns null
        /// in every case.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path that already names an .xml file is used as is; any other path is treated as a
            // folder and gets the standard file name added.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;

            FileInfo arquivo = new FileInfo(caminhoArquivo);
            if (arquivo.Exists)
            {
                try
                {
                    List<RemuneracaoReconhecidaAdministradores> elementosImportar = Serializador.DeserializarXml<List<RemuneracaoReconhecidaAdministradores>>(caminhoArquivo);

                    // The imported records fully replace the in-memory list; records queued in
                    // _entidadesExcluidos before the import are still deleted by the Salvar call
                    // below.
                    ListaEntidade = new BindingList<RemuneracaoReconhecidaAdministradores>();
                    // A new Documento that carries only the target number takes the place of the
                    // loaded one, so Salvar's reload and pending-state update act on that number.
                    _documento = new Documento();
                    _documento.NumeroSequencialDocumento = Convert.ToInt64(parametros[0]);

                    elementosImportar.ForEach(item => {
                        item.FormularioReferencia.Documento.NumeroSequencialDocumento = Convert.ToInt64(parametros[0]);
                        // Zeroing the id makes Salvar take its insert branch for every imported
                        // record, so the ids stored in the file are never reused.
                        item.NumeroIdentificacao = 0;

                        ListaEntidade.Add(item);
                    });

                    if (ListaEntidade != null)
                    {
                        // Salvar also clears the change flag and reloads ListaEntidade from the
                        // database.
                        Salvar();
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }

            return null;
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Replaces all of a document's data with the file's content: the administrator rows and
        /// the per-body rows for numeroSequencialDocto are deleted first, and then ImportarXml
        /// inserts the file's records under that number.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, Int64 numeroSequencialDocto)
        {
            RemuneracaoReconhecidaAdministradoresDados dados = new RemuneracaoReconhecidaAdministradoresDados(this.Database, ASSINATURA_CLASSE_DADOS);
            dados.Excluir(numeroSequencialDocto);

            RemuneracaoReconhecidaOrgaoDados dados2 = new RemuneracaoReconhecidaOrgaoDados(this.Database, ASSINATURA_CLASSE_DADOS_ORGAO);
            dados2.Excluir(numeroSequencialDocto);

            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        #endregion

        #region Verificar Erros
        /// <summary>
        /// Builds the full error list for the form. Each rule runs in its own try/catch, so one
        /// record can add many Validador entries and checking goes on after a failure. The TagCampo
        /// of each entry is the form's base tag plus a suffix that names the field, for example tag
        /// + "4_1" for the fixed salary.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            Validador erro = null;
            List<Validador> listaErros = new List<Validador>();

            String tag = String.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios arvore = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Documento documento = new Documento();
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();

            // The document is read again by number instead of using _documento, so the tag lookup
            // uses the stored document type.
            documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);

            // The base tag for this form inside the document's group tree; every TagCampo below is
            // built from it.
            tag = arvore.SelecionarDadosGrupoQuadro(documento.NumeroSequencialDocumento, documento.CodigoTipoDocumento, "FormularioRemuneracaoReconhecidaAdministradoresNovo");

            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(tag, _numeroSequencialDocumento);

            // An empty list gives one required-field error on the base tag. The raw exception
            // message is used here, while the later errors go through LiteralTraduzida.
            if (!(ListaEntidade.Count > 0))
            {
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception ex)
                {
                    erro = new Validador();
                    erro.MensagemExcecao = ex.Message;
                    erro.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                    erro.TagCampo = tag;
                    erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                    listaErros.Add(erro);
                }
            }

            // The body-type domain is loaded once so each error can show the body's description; a
            // code with no match shows an empty description.
            List<DetalheDominio> orgaoList = new List<DetalheDominio>(ListarOrgaoAdministracao());


            foreach (RemuneracaoReconhecidaAdministradores member in ListaEntidade)
            {
                try
                {
                    // Checks the record's total against its range and against the sum of its body
                    // rows; errors are tagged with the suffix "2".
                    ValidarValorTotalRemuneracao(member);
                }
                catch (Exception ex)
                {
                    erro = new Validador();
                    // Message format: translated literal, then " - Ex. Social: " and the fiscal
                    // year's end date as day/month/four-digit year.
                    erro.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - Ex. Social: " + member.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy");
                    erro.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                    erro.TagCampo = tag + "2";
                    erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                    listaErros.Add(erro);
                }


                foreach (RemuneracaoReconhecidaOrgao orgao in member.RemuneracaoReconhecidaOrgao)
                {

                    #region DeclaracaoConselheiro

                    try
                    {
                        ValidarOrgaoAdministrador(orgao.CodigoOrgaoAdministrador);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();

                        // The body's description is looked up by CodigoOpcao and added to the
                        // message after " - Orgão Adm: ".
                        DetalheDominio _orgaoAdmin = orgaoList.Find(member2 => member2.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador);

                        erro.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - Ex. Social: " + member.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy")
                            + " - Orgão Adm: " + (_orgaoAdmin == null ? String.Empty : _orgaoAdmin.DescricaoOpcaoDominio);
                        erro.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        erro.TagCampo = tag + "3_1";
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                        listaErros.Add(erro);
                    }

                    try
                    {
                        // Member-count errors use the suffix "3_2"; the remunerated-member count
                        // below uses "3_4" and the body total uses "3_3".
                        ValidarQuantidadeMembros((Int32)orgao.QuantidadeMembros);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();

                        DetalheDominio _orgaoAdmin = orgaoList.Find(member2 => member2.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador);

                        erro.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - Ex. Social: " + member.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy")
                            + " - Orgão Adm: " + (_orgaoAdmin == null ? String.Empty : _orgaoAdmin.DescricaoOpcaoDominio);
                        erro.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        erro.TagCampo = tag + "3_2";
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                        listaErros.Add(erro);
                    }

                    // Inicio Apontamento 1.16.4
                    try
                    {
                        ValidarQuantidadeMembrosRemunerados((Int32)orgao.QtdMembrosRemunerados);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();

                        DetalheDominio _orgaoAdmin = orgaoList.Find(member2 => member2.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador);

                        erro.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - Ex. Social: " + member.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy")
                            + " - Orgão Adm: " + (_orgaoAdmin == null ? String.Empty : _orgaoAdmin.DescricaoOpcaoDominio);
                        erro.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        erro.TagCampo = tag + "3_4";
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                        listaErros.Add(erro);
                    }

                    // Fim Apontamento 1.16.4
                    #endregion

                    #region RemuneracaoOrgao
                    try
                    {
                        // Checks that the body's total equals the sum of its twelve components and
                        // lies in the allowed range.
                        ValidarValorTotalRemuneracaoOrgao(orgao);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();

                        DetalheDominio _orgaoAdmin = orgaoList.Find(member2 => member2.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador);

                        erro.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - Ex. Social: " + member.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy")
                            + " - Orgão Adm: " + (_orgaoAdmin == null ? String.Empty : _orgaoAdmin.DescricaoOpcaoDominio);
                        erro.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        erro.TagCampo = tag + "3_3";
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                        listaErros.Add(erro);
                    }
                    #endregion

                    #region Remuneração Fixa

                    #region RemuneracaoFixaSalario
                    try
                    {
                        // Fixed-pay fields use suffixes "4_1" to "4_4", and the description of
                        // other fixed pay uses "4_5".
                        ValidarValorFixoSalario(orgao.ValorFixoSalario);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();

                        DetalheDominio _orgaoAdmin = orgaoList.Find(member2 => member2.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador);

                        erro.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - Ex. Social: " + member.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy")
                            + " - Orgão Adm: " + (_orgaoAdmin == null ? String.Empty : _orgaoAdmin.DescricaoOpcaoDominio);
                        erro.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        erro.TagCampo = tag + "4_1";
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                        listaErros.Add(erro);
                    }
                    #endregion

                    #region RemuneracaoFixaBeneficiosDiretos
                    try
                    {
                        ValidarValorFixoBeneficios(orgao.ValorFixoBeneficios);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();

                        DetalheDominio _orgaoAdmin = orgaoList.Find(member2 => member2.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador);

                        erro.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - Ex. Social: " + member.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy")
                            + " - Orgão Adm: " + (_orgaoAdmin == null ? String.Empty : _orgaoAdmin.DescricaoOpcaoDominio);
                        erro.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        erro.TagCampo = tag + "4_2";
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                        listaErros.Add(erro);
                    }
                    #endregion

                    #region RemuneracaoFixaParticipacao
                    try
                    {
                        ValidarValorFixoParticipacoesComites(orgao.ValorFixoParticipacoesComites);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();

                        DetalheDominio _orgaoAdmin = orgaoList.Find(member2 => member2.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador);

                        erro.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - Ex. Social: " + member.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy")
                            + " - Orgão Adm: " + (_orgaoAdmin == null ? String.Empty : _orgaoAdmin.DescricaoOpcaoDominio);
                        erro.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        erro.TagCampo = tag + "4_3";
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                        listaErros.Add(erro);
                    }
                    #endregion

                    #region RemuneracaoFixaOutros
                    try
                    {
                        ValidarValorFixoOutros(orgao.ValorFixoOutros);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();

                        DetalheDominio _orgaoAdmin = orgaoList.Find(member2 => member2.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador);

                        erro.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - Ex. Social: " + member.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy")
                            + " - Orgão Adm: " + (_orgaoAdmin == null ? String.Empty : _orgaoAdmin.DescricaoOpcaoDominio);
                        erro.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        erro.TagCampo = tag + "4_4";
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                        listaErros.Add(erro);
                    }

                    //(valorFixoOutros>0 requer (valor & descricao))
                    try
                    {
                        // Needs a description when ValorFixoOutros is above zero and limits its
                        // length.
                        ValidarDescricaoOutrasRemuneracoesFixas(orgao.ValorFixoOutros, orgao.DescricaoOutrasRemuneracoesFixas);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();

                        DetalheDominio _orgaoAdmin = orgaoList.Find(member2 => member2.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador);

                        erro.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - Ex. Social: " + member.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy")
                            + " - Orgão Adm: " + (_orgaoAdmin == null ? String.Empty : _orgaoAdmin.DescricaoOpcaoDominio);
                        erro.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        erro.TagCampo = tag + "4_5";
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                        listaErros.Add(erro);
                    }
                    #endregion

                    #endregion


                    #region Remuneração Variavel

                    #region RemuneracaoVariavelBonus
                    try
                    {
                        // Variable-pay fields use suffixes "5_1" to "5_5", and the description of
                        // other variable pay uses "5_6".
                        ValidarValorVariavelBonus(orgao.ValorVariavelBonus);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();

                        DetalheDominio _orgaoAdmin = orgaoList.Find(member2 => member2.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador);

                        erro.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - Ex. Social: " + member.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy")
                            + " - Orgão Adm: " + (_orgaoAdmin == null ? String.Empty : _orgaoAdmin.DescricaoOpcaoDominio);
                        erro.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        erro.TagCampo = tag + "5_1";
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                        listaErros.Add(erro);
                    }
                    #endregion

                    #region RemuneracaoVariavelResultado
                    try
                    {
                        ValidarValorVariavelParticipacaoResultados(orgao.ValorVariavelParticipacaoResultados);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();

                        DetalheDominio _orgaoAdmin = orgaoList.Find(member2 => member2.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador);

                        erro.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - Ex. Social: " + member.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy")
                            + " - Orgão Adm: " + (_orgaoAdmin == null ? String.Empty : _orgaoAdmin.DescricaoOpcaoDominio);
                        erro.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        erro.TagCampo = tag + "5_2";
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                        listaErros.Add(erro);
                    }
                    #endregion

                    #region RemuneracaoVariavelReunioes
                    try
                    {
                        ValidarValorVariavelParticipacoesReunioes(orgao.ValorVariavelParticipacoesReunioes);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();

                        DetalheDominio _orgaoAdmin = orgaoList.Find(member2 => member2.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador);

                        erro.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - Ex. Social: " + member.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy")
                            + " - Orgão Adm: " + (_orgaoAdmin == null ? String.Empty : _orgaoAdmin.DescricaoOpcaoDominio);
                        erro.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        erro.TagCampo = tag + "5_3";
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                        listaErros.Add(erro);
                    }

                    #endregion
                    
                    #region RemuneracaoVariavelComissões
                    try
                    {
                        ValidarValorVariavelComissoes(orgao.ValorVariavelComissoes);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();

                        DetalheDominio _orgaoAdmin = orgaoList.Find(member2 => member2.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador);

                        erro.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - Ex. Social: " + member.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy")
                            + " - Orgão Adm: " + (_orgaoAdmin == null ? String.Empty : _orgaoAdmin.DescricaoOpcaoDominio);
                        erro.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        erro.TagCampo = tag + "5_4";
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                        listaErros.Add(erro);
                    }
                    #endregion

                    #region RemuneracaoVariavelOutros
                    try
                    {
                        ValidarValorVariavelOutros(orgao.ValorVariavelOutros);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();

                        DetalheDominio _orgaoAdmin = orgaoList.Find(member2 => member2.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador);

                        erro.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - Ex. Social: " + member.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy")
                            + " - Orgão Adm: " + (_orgaoAdmin == null ? String.Empty : _orgaoAdmin.DescricaoOpcaoDominio);
                        erro.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        erro.TagCampo = tag + "5_5";
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                        listaErros.Add(erro);
                    }

                    //(valorVariavelOutros>0 requer (valor & descricao))
                    try
                    {
                        ValidarDescricaoOutrasRemuneracoesVariaveis(orgao.ValorVariavelOutros, orgao.DescricaoOutrasRemuneracoesVariaveis);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();

                        DetalheDominio _orgaoAdmin = orgaoList.Find(member2 => member2.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador);

                        erro.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - Ex. Social: " + member.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy")
                            + " - Orgão Adm: " + (_orgaoAdmin == null ? String.Empty : _orgaoAdmin.DescricaoOpcaoDominio);
                        erro.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        erro.TagCampo = tag + "5_6";
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                        listaErros.Add(erro);
                    }
                    #endregion

                    #endregion

                    #region Beneficios Direto

                    #region RemuneracaoPosEmp
                    try
                    {
                        // Benefit fields use suffixes "6_1" to "6_3".
                        ValidarValorBeneficiosPosEmprego(orgao.ValorBeneficiosPosEmprego);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();

                        DetalheDominio _orgaoAdmin = orgaoList.Find(member2 => member2.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador);

                        erro.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - Ex. Social: " + member.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy")
                            + " - Orgão Adm: " + (_orgaoAdmin == null ? String.Empty : _orgaoAdmin.DescricaoOpcaoDominio);
                        erro.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        erro.TagCampo = tag + "6_1";
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                        listaErros.Add(erro);
                    }
                    #endregion

                    #region RemuneracaoCessacao
                    try
                    {
                        ValidarValorBeneficiosCessacaoCargo(orgao.ValorBeneficiosCessacaoCargo);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();

                        DetalheDominio _orgaoAdmin = orgaoList.Find(member2 => member2.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador);

                        erro.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - Ex. Social: " + member.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy")
                            + " - Orgão Adm: " + (_orgaoAdmin == null ? String.Empty : _orgaoAdmin.DescricaoOpcaoDominio);
                        erro.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        erro.TagCampo = tag + "6_2";
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                        listaErros.Add(erro);
                    }
                    #endregion

                    #region RemuneracaoBaseadaAdmin
                    try
                    {
                        ValidarValorBeneficiosBaseadaAcoes(orgao.ValorBeneficiosBaseadaAcoes);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();

                        DetalheDominio _orgaoAdmin = orgaoList.Find(member2 => member2.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador);

                        erro.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - Ex. Social: " + member.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy")
                            + " - Orgão Adm: " + (_orgaoAdmin == null ? String.Empty : _orgaoAdmin.DescricaoOpcaoDominio);
                        erro.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        erro.TagCampo = tag + "6_3";
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                        listaErros.Add(erro);
                    }
                    #endregion

                    #endregion

                    #region Observacao

                    try
                    {
                        // Only the length of the note is checked, under suffix "7"; an empty note
                        // passes.
                        ValidarObservacao(orgao.Observacao);
                    }
                    catch (Exception ex)
                    {
                        erro = new Validador();

                        DetalheDominio _orgaoAdmin = orgaoList.Find(member2 => member2.Dominio.CodigoOpcao == orgao.CodigoOrgaoAdministrador);

                        erro.MensagemExcecao = LiteralTraduzida(ex.Message).DescricaoLiteral + " - Ex. Social: " + member.DatasExerciciosSociais.DtFimExercicio.ToString("dd/MM/yyyy")
                            + " - Orgão Adm: " + (_orgaoAdmin == null ? String.Empty : _orgaoAdmin.DescricaoOpcaoDominio);
                        erro.OrigemExcecao = "RemuneracaoReconhecidaAdministradores";
                        erro.TagCampo = tag + "7";
                        erro.TipoExcecao = grupoQuadroCampoNegocios.RetornaExcecao(erro.TagCampo, TipoVerificacaoErro.Obrigatorio);
                        listaErros.Add(erro);
                    }

                    #endregion
                }
            }

            // An empty list means every rule passed.
            return listaErros;
        }
        #endregion

        #region Listar Domínios Orgão Administração

        /// <summary>
        /// Returns a new list holding the DeclaracaoConselheiro domain entries; VerificarErros
        /// matches body codes against their Dominio.CodigoOpcao.
        /// </summary>
        public List<DetalheDominio> ListarOrgaoAdministracao()
        {
            List<DetalheDominio> dominios = new List<DetalheDominio>();

            dominios.AddRange(ListarDominios(TipoDominio.DeclaracaoConselheiro));

            return dominios;
        }
        #endregion

        #region Listar
        /// <summary>
        /// Reads the document's records and fills in what the table row does not carry: the form
        /// reference, the document type, the full fiscal-year record and the body rows. It needs
        /// _documento to be set. _entidades ends up as a new list holding the same objects as the
        /// returned list.
        /// </summary>
        public BindingList<RemuneracaoReconhecidaAdministradores> Listar()
        {
            _entidades = new BindingList<RemuneracaoReconhecidaAdministradores>();

            BindingList<RemuneracaoReconhecidaAdministradores> retorno;

            using (RemuneracaoReconhecidaAdministradoresDados dados = new RemuneracaoReconhecidaAdministradoresDados(this.Database, ASSINATURA_CLASSE_DADOS))
            {
                // Wrapping the data layer's list in a BindingList gives the UI a list it can bind
                // to; the null check below cannot fail after the constructor call.
                retorno = new BindingList<RemuneracaoReconhecidaAdministradores>(dados.Listar(_documento.NumeroSequencialDocumento));

                if (retorno != null)
                {
                    foreach (RemuneracaoReconhecidaAdministradores entidade in retorno)
                    {
                        // Each record gets its own FormularioReferencia object, loaded fresh for
                        // the document number.
                        entidade.FormularioReferencia = new FormularioReferenciaNegocios().Selecionar(_documento.NumeroSequencialDocumento);
                        // The document type comes from a separate document select so that later
                        // code reading FormularioReferencia.Documento sees it.
                        entidade.FormularioReferencia.Documento.CodigoTipoDocumento = new DocumentoNegocios().Selecionar(_documento.NumeroSequencialDocumento).CodigoTipoDocumento;

                        // The fiscal-year list is queried again for each record, so a document
                        // with N records makes N such queries.
                        List<DatasExerciciosSociais> datasExerciciosSociais = new DatasExerciciosSociaisNegocios(Convert.ToInt32(_documento.NumeroSequencialDocumento)).Listar();


                        // The stored exercise holds only its number; it is replaced by the full
                        // record with that number. When no exercise matches, the stored record is
                        // kept.
                        entidade.DatasExerciciosSociais = datasExerciciosSociais.Find(member => member.NumeroExercicioSocial == entidade.DatasExerciciosSociais.NumeroExercicioSocial) ?? entidade.DatasExerciciosSociais;


                        using (RemuneracaoReconhecidaOrgaoDados dadosOrgao = new RemuneracaoReconhecidaOrgaoDados(this.Database, ASSINATURA_CLASSE_DADOS_ORGAO))
                        {
                            // Body rows are read per record, and then the parent id, document
                            // number and fiscal-year number are stamped on each one so a later
                            // Salvar writes them under the correct keys.
                            entidade.RemuneracaoReconhecidaOrgao = dadosOrgao.Listar(entidade);

                            foreach (RemuneracaoReconhecidaOrgao orgao in entidade.RemuneracaoReconhecidaOrgao)
                            {
                                orgao.RemuneracaoReconhecidaAdministradores = entidade.NumeroIdentificacao;

                                orgao.NumeroSequencialDocumento = entidade.FormularioReferencia.Documento.NumeroSequencialDocumento;
                                orgao.NumeroExercicioSocial = entidade.DatasExerciciosSociais.NumeroExercicioSocial;
                            }
                        }

                        // The same record object goes into both _entidades and the returned list.
                        _entidades.Add(entidade);
                    }
                }

            }

            return retorno;
        }

        /// <summary>
        /// Same as Listar() except that onlyEnet is passed to the form-reference select and the
        /// separate document-type lookup is skipped.
        /// </summary>
        public BindingList<RemuneracaoReconhecidaAdministradores> Listar(bool onlyEnet)
        {
            _entidades = new BindingList<RemuneracaoReconhecidaAdministradores>();

            BindingList<RemuneracaoReconhecidaAdministradores> retorno;

            using (RemuneracaoReconhecidaAdministradoresDados dados = new RemuneracaoReconhecidaAdministradoresDados(this.Database, ASSINATURA_CLASSE_DADOS))
            {
                retorno = new BindingList<RemuneracaoReconhecidaAdministradores>(dados.Listar(_documento.NumeroSequencialDocumento));

                if (retorno != null)
                {
                    foreach (RemuneracaoReconhecidaAdministradores entidade in retorno)
                    {
                        entidade.FormularioReferencia = new FormularioReferenciaNegocios().Selecionar(_documento.NumeroSequencialDocumento, onlyEnet);

                        List<DatasExerciciosSociais> datasExerciciosSociais = new DatasExerciciosSociaisNegocios(Convert.ToInt32(_documento.NumeroSequencialDocumento)).Listar();

                        entidade.DatasExerciciosSociais = datasExerciciosSociais.Find(member => member.NumeroExercicioSocial == entidade.DatasExerciciosSociais.NumeroExercicioSocial) ?? entidade.DatasExerciciosSociais;

                        using (RemuneracaoReconhecidaOrgaoDados dadosOrgao = new RemuneracaoReconhecidaOrgaoDados(this.Database, ASSINATURA_CLASSE_DADOS_ORGAO))
                        {
                            entidade.RemuneracaoReconhecidaOrgao = dadosOrgao.Listar(entidade);

                            foreach (RemuneracaoReconhecidaOrgao orgao in entidade.RemuneracaoReconhecidaOrgao)
                            {
                                orgao.RemuneracaoReconhecidaAdministradores = entidade.NumeroIdentificacao;

                                orgao.NumeroSequencialDocumento = entidade.FormularioReferencia.Documento.NumeroSequencialDocumento;
                                orgao.NumeroExercicioSocial = entidade.DatasExerciciosSociais.NumeroExercicioSocial;
                            }
                        }

                        _entidades.Add(entidade);
                    }
                }

            }

            return retorno;
        }
        #endregion

        #region Listar Exportar
        /// <summary>
        /// Reads the records for export without changing _entidades. The form reference and the
        /// fiscal-year record are the ones the data layer returns; only the document type and the
        /// body rows are filled in here.
        /// </summary>
        public List<RemuneracaoReconhecidaAdministradores> ListarExportar()
        {
            List<RemuneracaoReconhecidaAdministradores> elementos;

            using (RemuneracaoReconhecidaAdministradoresDados dados = new RemuneracaoReconhecidaAdministradoresDados(this.Database, ASSINATURA_CLASSE_DADOS))
            {
                elementos = new List<RemuneracaoReconhecidaAdministradores>();
                // The empty list made on the line above is replaced by the data layer's result,
                // which may be null; ExportarXml then writes nothing.
                elementos = dados.Listar(_documento.NumeroSequencialDocumento);

                if (elementos != null)
                {
                    foreach (RemuneracaoReconhecidaAdministradores elemento in elementos)
                    {
                        // The document type comes from the loaded _documento rather than from a
                        // new query.
                        elemento.FormularioReferencia.Documento.CodigoTipoDocumento = _documento.CodigoTipoDocumento;

                        using (RemuneracaoReconhecidaOrgaoDados dadosOrgao = new RemuneracaoReconhecidaOrgaoDados(this.Database, ASSINATURA_CLASSE_DADOS_ORGAO))
                        {
                            // Body rows are stamped with the parent id, fiscal-year number and
                            // document number, so the XML carries the keys ImportarXml rewrites
                            // later.
                            elemento.RemuneracaoReconhecidaOrgao = dadosOrgao.Listar(elemento);

                            foreach (RemuneracaoReconhecidaOrgao orgao in elemento.RemuneracaoReconhecidaOrgao)
                            {
                                orgao.RemuneracaoReconhecidaAdministradores = elemento.NumeroIdentificacao;
                                orgao.NumeroExercicioSocial = elemento.DatasExerciciosSociais.NumeroExercicioSocial;
                                orgao.NumeroSequencialDocumento = elemento.FormularioReferencia.Documento.NumeroSequencialDocumento;
                            }
                        }
                    }
                }
            }

            return elementos;
        }
        #endregion

        #region Salvar

        /// <summary>
        /// Writes the working list to the database in three steps: it deletes queued records,
        /// inserts or updates each listed record, and rewrites every record's body rows. It then
        /// reloads the list and clears the deletion queue. Any exception is thrown again, so the
        /// change flag stays set on failure.
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (RemuneracaoReconhecidaAdministradoresDados dados = new RemuneracaoReconhecidaAdministradoresDados(base.Database, ASSINATURA_CLASSE_DADOS))
                {
                    using (RemuneracaoReconhecidaOrgaoDados dadosOrgao = new RemuneracaoReconhecidaOrgaoDados(this.Database, ASSINATURA_CLASSE_DADOS_ORGAO))
                    {


                        // Queued records are deleted first, so a record both queued and still in
                        // ListaEntidade is gone before the loop below reaches it.
                        if (_entidadesExcluidos != null)
                        {
                            foreach (RemuneracaoReconhecidaAdministradores delete in _entidadesExcluidos)
                            {
                                dados.Excluir(delete);
                            }
                        }

                        // Each record's body rows are deleted before anything else, including for
                        // queued records, so the loop below can insert the full current set
                        // instead of matching row by row.
                        foreach (RemuneracaoReconhecidaAdministradores entidade in ListaEntidade)
                        {
                            //Exclui primeiro para depois salvar
                            dadosOrgao.Excluir(entidade);

                            // A record queued for deletion is skipped after its body rows are
                            // removed, so it is not inserted again.
                            if (_entidadesExcluidos != null && _entidadesExcluidos.Contains(entidade))
                                continue;

                            // An id of zero or less marks a record that has never been saved, such
                            // as one added in the UI or imported.
                            if (entidade.NumeroIdentificacao <= 0)
                            {
                                // The insert returns the new id, which the body rows need as their
                                // parent key before they are saved.
                                entidade.NumeroIdentificacao = dados.Salvar(entidade);

                                foreach (RemuneracaoReconhecidaOrgao orgao in entidade.RemuneracaoReconhecidaOrgao)
                                {
                                    orgao.RemuneracaoReconhecidaAdministradores = entidade.NumeroIdentificacao;

                                    orgao.NumeroExercicioSocial = entidade.DatasExerciciosSociais.NumeroExercicioSocial;
                                    orgao.NumeroSequencialDocumento = entidade.FormularioReferencia.Documento.NumeroSequencialDocumento;
                                }
                            }
                            else
                            {
                                dados.Atualizar(entidade);
                            }

                            // Keys are stamped again for both inserted and updated records, and
                            // then every body row is inserted anew with the FRE document-type
                            // code.
                            foreach (RemuneracaoReconhecidaOrgao orgao in entidade.RemuneracaoReconhecidaOrgao)
                            {
                                orgao.RemuneracaoReconhecidaAdministradores = entidade.NumeroIdentificacao;

                                orgao.NumeroExercicioSocial = entidade.DatasExerciciosSociais.NumeroExercicioSocial;
                                orgao.NumeroSequencialDocumento = entidade.FormularioReferencia.Documento.NumeroSequencialDocumento;

                                dadosOrgao.Salvar(orgao, TipoDocumento.FRE.GetHashCode());
                            }

                        }

                    }
                }

                // Reloading replaces the in-memory objects, so ids created by the inserts show up
                // in the bound list.
                ListaEntidade = Listar();
                _entidadesExcluidos = new List<RemuneracaoReconhecidaAdministradores>();
                this.AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);

            }
            catch (Exception ex)
            {
                throw ex;
            }


            // Reached only after a successful save, because the catch above throws again.
            this._houveAlteracao = false;
        }

        /// <summary>
        /// Inserts every given record through dados.Salvar without checking NumeroIdentificacao and
        /// without writing body rows. The pending-state update runs inside the same
        /// TransactionScope, so those changes are kept only if Complete is reached.
        /// </summary>
        public void Salvar(List<RemuneracaoReconhecidaAdministradores> entidades)
        {
            try
            {
                // An exception before Complete ends the scope without committing, which rolls back
                // the inserts made inside it.
                using (TransactionScope scope = new TransactionScope())
                {
                    using (RemuneracaoReconhecidaAdministradoresDados dados = new RemuneracaoReconhecidaAdministradoresDados(this.Database, ASSINATURA_CLASSE_DADOS))
                    {
                        foreach (RemuneracaoReconhecidaAdministradores entidade in entidades)
                        {
                            dados.Salvar(entidade);
                        }
                    }

                    this.AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
                    scope.Complete();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            this._houveAlteracao = false;
        }

        #endregion

        #region ReaproveitarFormularioReferencia

        /// <summary>
        /// Copies the records of an older document into a new one. When VerificarNovaVersaoFRE
        /// returns true, every record is copied with its fiscal-year number unchanged. Otherwise
        /// only records on fiscal year 2 (when ExisteExecicioSocial3 is set) or year 3 (when
        /// ExisteExecicioSocial4 is set) are copied, moved up by one year; the rest are not copied.
        /// </summary>
        public void ReaproveitarFormularioReferencia(Int64 numeroSequencialDocumentoNovo, Int64 numeroSequencialDocumentoAntigo)
        {
            using (RemuneracaoReconhecidaAdministradoresDados dados = new RemuneracaoReconhecidaAdministradoresDados(this.Database, ASSINATURA_CLASSE_DADOS))
            {
                // Runs before the ExisteExecicioSocial3 and ExisteExecicioSocial4 flags are read
                // below.
                VerificarExercicioSocial(numeroSequencialDocumentoNovo);

                // Pointing _documento at the old number makes Listar read the old document's
                // records; _documento keeps only that number afterwards.
                _documento = new Documento();
                _documento.NumeroSequencialDocumento = numeroSequencialDocumentoAntigo;


                // This local hides the ListaEntidade property; Listar still replaces the
                // _entidades field as a side effect.
                BindingList<RemuneracaoReconhecidaAdministradores> ListaEntidade = Listar();

                using (RemuneracaoReconhecidaOrgaoDados dadosOrgao = new RemuneracaoReconhecidaOrgaoDados(this.Database, ASSINATURA_CLASSE_DADOS_ORGAO))
                {

                    // Either branch writes new rows: dados.Salvar inserts each copied record under
                    // the new document number and returns a new id.
                    if (VerificarNovaVersaoFRE(numeroSequencialDocumentoAntigo, numeroSequencialDocumentoNovo))
                    {
                        foreach (RemuneracaoReconhecidaAdministradores entidade in ListaEntidade)
                        {
                            entidade.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            // The new id overwrites the old one on the in-memory object, so the
                            // body rows below are linked to the copy and not to the original.
                            entidade.NumeroIdentificacao = dados.Salvar(entidade);

                            foreach (RemuneracaoReconhecidaOrgao orgao in entidade.RemuneracaoReconhecidaOrgao)
                            {
                                orgao.RemuneracaoReconhecidaAdministradores = entidade.NumeroIdentificacao;

                                orgao.NumeroExercicioSocial = entidade.DatasExerciciosSociais.NumeroExercicioSocial;
                                orgao.NumeroSequencialDocumento = entidade.FormularioReferencia.Documento.NumeroSequencialDocumento;

                                dadosOrgao.Salvar(orgao, TipoDocumento.FRE.GetHashCode());
                            }
                        }
                    }
                    else
                    {
                        // The else-if means a record moved from year 2 to year 3 in this pass is
                        // not moved again to year 4.
                        foreach (RemuneracaoReconhecidaAdministradores entidade in ListaEntidade)
                        {
                            //Se a versão do documento antigo for uma versão com apenas 2 exercicios sociais e o novo com 3 exercicios sociais
                            //Será feita a mudança dos exercicios sociais no documento novo
                            if (entidade.DatasExerciciosSociais.NumeroExercicioSocial == 2 && ExisteExecicioSocial3)
                            {
                                // Example: a record on fiscal year 2 is saved into the new
                                // document as year 3, and its body rows get NumeroExercicioSocial
                                // 3.
                                entidade.DatasExerciciosSociais.NumeroExercicioSocial += 1;
                                entidade.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                                entidade.NumeroIdentificacao = dados.Salvar(entidade);

                                foreach (RemuneracaoReconhecidaOrgao orgao in entidade.RemuneracaoReconhecidaOrgao)
                                {
                                    orgao.RemuneracaoReconhecidaAdministradores = entidade.NumeroIdentificacao;

                                    orgao.NumeroExercicioSocial = entidade.DatasExerciciosSociais.NumeroExercicioSocial;
                                    orgao.NumeroSequencialDocumento = entidade.FormularioReferencia.Documento.NumeroSequencialDocumento;

                                    dadosOrgao.Salvar(orgao, TipoDocumento.FRE.GetHashCode());
                                }
                            }
                                //Se a versão do documento antigo for uma versão com apenas 3 exercicios sociais e o novo com 4 exercicios sociais
                                //Será feita a mudança dos exercicios sociais no documento novo
                            else if (entidade.DatasExerciciosSociais.NumeroExercicioSocial == 3 && ExisteExecicioSocial4)
                            {
                                entidade.DatasExerciciosSociais.NumeroExercicioSocial += 1;
                                entidade.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                                entidade.NumeroIdentificacao = dados.Salvar(entidade);

                                foreach (RemuneracaoReconhecidaOrgao orgao in entidade.RemuneracaoReconhecidaOrgao)
                                {
                                    orgao.RemuneracaoReconhecidaAdministradores = entidade.NumeroIdentificacao;

                                    orgao.NumeroExercicioSocial = entidade.DatasExerciciosSociais.NumeroExercicioSocial;
                                    orgao.NumeroSequencialDocumento = entidade.FormularioReferencia.Documento.NumeroSequencialDocumento;

                                    dadosOrgao.Salvar(orgao, TipoDocumento.FRE.GetHashCode());
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion
 
        #region BuscarQuantidadeRegistros
        /// <summary>
        /// Returns the data layer's record count for the given document number; exceptions pass
        /// through unchanged.
        /// </summary>
        public long BuscarQuantidadeRegistros(Int64 numeroSequencialDocumento)
        {
            try
            {
                using (RemuneracaoReconhecidaAdministradoresDados dados = new RemuneracaoReconhecidaAdministradoresDados(this.Database, ASSINATURA_CLASSE_DADOS))
                {
                    return dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Manipular Lista (Excluir/Adicionar)
        /// <summary>
        /// Only queues the record at that index; it stays in the list until Salvar deletes it. An
        /// index outside the list throws from the indexer.
        /// </summary>
        public void ExcluirItemLista(Int32 indice)
        {
            _entidadesExcluidos.Add(_entidades[indice]);
        }

        /// <summary>
        /// Queues the given record for deletion by Salvar; adding the same record twice queues it
        /// twice.
        /// </summary>
        public void ExcluirItemLista(RemuneracaoReconhecidaAdministradores item)
        {
            _entidadesExcluidos.Add(item);
        }
        /// <summary>
        /// Puts an edited record into the list: it replaces the entry at a valid index, and appends
        /// when the index is out of range or that slot holds null.
        /// </summary>
        public void AdicionarItemLista(RemuneracaoReconhecidaAdministradores item, Int32 indice)
        {
            RemuneracaoReconhecidaAdministradores entidade = null;

            // Both bounds are checked, so -1 or Count means append; for example index 3 on a list
            // of 3 items appends a fourth.
            if (indice < _entidades.Count && indice > -1)
                entidade = _entidades[indice];

            if (entidade == null)
            {
                _houveAlteracao = true;
                _entidades.Add(item);
            }
            else
            {
                // HouveAlteracao is true after this call in every case: the assignment is skipped
                // only when the flag is already set.
                if (!(entidade.Equals(item) && _carregamentoInicial) || !_houveAlteracao)
                {
                    _houveAlteracao = true;
                }

                _entidades[indice] = item;
            }
        }

        #endregion

        #region Validadores

        public void ValidarOrgaoAdministrador(Object valor)
        {
        }

        /// <summary>
        /// Throws VALOR_INVALIDO for a negative count; VerificarErros maps it to the suffix "3_2".
        /// </summary>
        public void ValidarQuantidadeMembros(Int32 valor)
        {
            try
            {
                if (valor < Convert.ToInt32(0) | valor > Convert.ToInt64(99999999999999999))
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ValidarQuantidadeMembrosRemunerados(Int32 valor)
        {
            try
            {
                if (valor < Convert.ToInt32(0) | valor > Convert.ToInt64(99999999999999999))
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The allowed range is 0 to 99,999,999,999,999,999 inclusive; a value outside it throws
        /// VALOR_INVALIDO. Every single-value decimal check below applies the same range.
        /// </summary>
        public void ValidarValorTotalRemuneracao(Decimal valor)
        {
            try
            {
                if (valor < 0 | valor > Convert.ToDecimal(99999999999999999))
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Checks the record total's range first, and then checks that it equals the sum of
        /// ValorTotalRemuneracao over all body rows.
        /// </summary>
        public void ValidarValorTotalRemuneracao(RemuneracaoReconhecidaAdministradores valor)
        {
            try
            {
                ValidarValorTotalRemuneracao(valor.ValorTotalRemuneracaoAdministradorExercicio);

                decimal valorTotalRemuneracao = new decimal();

                // With no body rows the sum is 0, so any record total other than 0 fails the check
                // below.
                valor.RemuneracaoReconhecidaOrgao.ForEach(member => { valorTotalRemuneracao += member.ValorTotalRemuneracao; });

                // Example: bodies totalling 100 and 250 add up to 350; a record total of 300
                // throws VALOR_TOTAL_DA_REMUNERACAO_NAO_CONFERE.
                if (valorTotalRemuneracao != valor.ValorTotalRemuneracaoAdministradorExercicio) {
                    throw new ValorInvalidoExcecao("VALOR_TOTAL_DA_REMUNERACAO_NAO_CONFERE");
                }


            }
            catch (Exception)
            {
                throw;
            }
        }
        #region ValidarValorTotalRemuneracaoOrgao
        public void ValidarValorTotalRemuneracaoOrgao(Decimal valor)
        {
            try
            {
                if (valor < 0 | valor > Convert.ToDecimal(99999999999999999))
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Checks the body total's range and then checks that it equals the four fixed, five
        /// variable and three benefit amounts added together.
        /// </summary>
        public void ValidarValorTotalRemuneracaoOrgao(RemuneracaoReconhecidaOrgao valor)
        {
            try
            {
                // A total out of range throws here, so the sum comparison does not run.
                ValidarValorTotalRemuneracaoOrgao(valor.ValorTotalRemuneracao);

                //Remuneração Fixa
                //Remuneração Variavel
                //Remuneração Beneficios diretos

                if (valor.ValorTotalRemuneracao !=
                    (
                    valor.ValorFixoSalario + valor.ValorFixoBeneficios + valor.ValorFixoParticipacoesComites + valor.ValorFixoOutros +
                    (valor.ValorVariavelBonus + valor.ValorVariavelParticipacaoResultados + valor.ValorVariavelParticipacoesReunioes + valor.ValorVariavelComissoes + valor.ValorVariavelOutros) +
                    (valor.ValorBeneficiosPosEmprego + valor.ValorBeneficiosCessacaoCargo + valor.ValorBeneficiosBaseadaAcoes)
                    ))
                {
                    throw new ValorInvalidoExcecao("VALOR_TOTAL_DA_REMUNERACAO_DO_ORGAO_NAO_CONFERE");
                }

            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Remuneração Fixa

        /// <summary>
        /// Range check for the fixed salary; the other component checks in this region work the
        /// same way.
        /// </summary>
        public void ValidarValorFixoSalario(decimal valor)
        {
            try
            {
                if (valor < 0 | valor > Convert.ToDecimal(99999999999999999))
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ValidarValorFixoBeneficios(decimal valor)
        {
            try
            {
                if (valor < 0 | valor > Convert.ToDecimal(99999999999999999))
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ValidarValorFixoParticipacoesComites(decimal valor)
        {
            try
            {
                if (valor < 0 | valor > Convert.ToDecimal(99999999999999999))
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ValidarValorFixoOutros(decimal valor)
        {
            try
            {
                if (valor < 0 | valor > Convert.ToDecimal(99999999999999999))
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// An ValorFixoOutros above zero with a null or empty description throws CAMPO_OBRIGATORIO;
        /// a zero amount needs no description. Only the first failed rule throws.
        /// </summary>
        public void ValidarDescricaoOutrasRemuneracoesFixas(decimal valorFixoOutros, String valor)
        {
            //Você também precisará informar a descrição das "Outras Remunerações Fixas" do conselho de administração e da diretoria estatutária 
            //caso o valor preenchido na linha "Outros" da tabela "Remuneração fixa anual" seja maior que zero.

            if (valorFixoOutros > 0 && String.IsNullOrEmpty(valor))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            // Applies whether or not the amount is above zero; a description of exactly 4000
            // characters passes.
            if (valor != null && valor.Length > 4000)
                throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
        }

        #endregion

        #region Remuneração Variavel

        public void ValidarValorVariavelBonus(decimal valor)
        {
            try
            {
                if (valor < 0 | valor > Convert.ToDecimal(99999999999999999))
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ValidarValorVariavelParticipacaoResultados(decimal valor)
        {
            try
            {
                if (valor < 0 | valor > Convert.ToDecimal(99999999999999999))
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ValidarValorVariavelParticipacoesReunioes(decimal valor)
        {
            try
            {
                if (valor < 0 | valor > Convert.ToDecimal(99999999999999999))
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ValidarValorVariavelComissoes(decimal valor)
        {
            try
            {
                if (valor < 0 | valor > Convert.ToDecimal(99999999999999999))
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ValidarValorVariavelOutros(decimal valor)
        {
            try
            {
                if (valor < 0 | valor > Convert.ToDecimal(99999999999999999))
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same rules as the fixed-pay description, applied to ValorVariavelOutros and its
        /// description.
        /// </summary>
        public void ValidarDescricaoOutrasRemuneracoesVariaveis(decimal valorVariavelOutros, String valor)
        {
            //Você também precisará informar a descrição das "Outras Remunerações Variáveis" do conselho de administração e da diretoria estatutária 
            //caso o valor preenchido na linha "Outros" da tabela "Remuneração variável" seja maior que zero.

            if (valorVariavelOutros > 0 && String.IsNullOrEmpty(valor))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            if (valor != null && valor.Length > 4000)
                throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
        }
        #endregion

        #region Beneficios Direto

        public void ValidarValorBeneficiosPosEmprego(decimal valor)
        {
            try
            {
                if (valor < 0 | valor > Convert.ToDecimal(99999999999999999))
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ValidarValorBeneficiosCessacaoCargo(decimal valor)
        {
            try
            {
                if (valor < 0 | valor > Convert.ToDecimal(99999999999999999))
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void ValidarValorBeneficiosBaseadaAcoes(decimal valor)
        {
            try
            {
                if (valor < 0 | valor > Convert.ToDecimal(99999999999999999))
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Null or empty is allowed; only text longer than 4000 characters throws TAMANHO_INVALIDO.
        /// </summary>
        public void ValidarObservacao(String valor)
        {
            if (valor != null && valor.Length > 4000)
                throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
        }

        /// <summary>
        /// Returns whether the text parses as Int32 in the application culture;
        /// NumberStyles.Integer allows surrounding whitespace and a leading sign, but not group
        /// separators or decimals.
        /// </summary>
        private Boolean ValidarInteiro(String valor)
        {
            Int32 numero;
            return Int32.TryParse(valor, System.Globalization.NumberStyles.Integer, Entidades.Idioma.Cultura, out numero);
        }

        /// <summary>
        /// Same parse test for Int64, so values beyond the Int32 range also pass.
        /// </summary>
        private Boolean ValidarLong(String valor)
        {
            Int64 numero;
            return Int64.TryParse(valor, System.Globalization.NumberStyles.Integer, Entidades.Idioma.Cultura, out numero);
        }

        /// <summary>
        /// NumberStyles.Number also accepts the culture's group and decimal separators.
        /// </summary>
        private Boolean ValidarDecimal(String valor)
        {
            Decimal numero;
            return Decimal.TryParse(valor, System.Globalization.NumberStyles.Number, Entidades.Idioma.Cultura, out numero);
        }

        /// <summary>
        /// Returns true for a date that parses in the application culture and false for an empty
        /// optional field. It throws DATA_INVALIDA for text that does not parse and
        /// CAMPO_OBRIGATORIO for an empty required field. valor must not be null, because Replace
        /// is called on it directly.
        /// </summary>
        private Boolean ValidarData(String valor, Boolean obrigatorio)
        {
            DateTime dataParseada = new DateTime();

            // Slashes are removed before the emptiness test, so a blank date mask such as "  /  /
            // " counts as empty.
            if (!String.IsNullOrEmpty(valor.Replace("/", "").Trim()))
            {
                try
                {
                    // The parsed value is not kept; only whether parsing succeeds matters.
                    dataParseada = DateTime.Parse(valor, Entidades.Idioma.Cultura);
                    return true;

                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
            }
            else
            {
                if (obrigatorio)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns whether codigoOpcao is one of the domain's option codes. An empty code returns
        /// false, or throws CAMPO_OBRIGATORIO when the field is required. A code that is present
        /// but not found returns false without throwing.
        /// </summary>
        private Boolean ValidarOpcaoDominio(String codigoOpcao, IList<DetalheDominio> dominio, Boolean obrigatorio)
        {
            Boolean opcaoEncontrada = false;
            if (String.IsNullOrEmpty(codigoOpcao))
            {
                if (obrigatorio)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                else
                {
                    return false;
                }
            }
            else
            {
                foreach (DetalheDominio detalhe in dominio)
                {
                    // The comparison is ordinal and case-sensitive against the option code's
                    // string form, and the loop stops at the first match.
                    if (detalhe.Dominio.CodigoOpcao.ToString().Equals(codigoOpcao))
                    {
                        opcaoEncontrada = true;
                        break;
                    }
                }

                return opcaoEncontrada;
            }
        }
        #endregion
        #endregion
        
    }
}
