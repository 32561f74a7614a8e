/*
 * Keeps the list of missing-information justification records for one document, along with lookups
 * of the form groups they refer to. The list in _listaRem is filled from
 * JustificativaFaltaInformacaoDados by document number and type, or from an XML file, or by
 * copying another document's records. Salvar writes it back by deleting every row of the document
 * and inserting the list again. VerificarErros runs each record through the Atribuir* setters,
 * which throw on zero or empty values unless CarregamentoInicial is true, and turns each throw
 * into a Validador. VerificarExistenciaDadosTabela builds a business class by reflection to count
 * records already saved for a group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using System.Transactions;
using System.Reflection;
using Torvazo.Formularios.Excecoes;
using System.Windows.Forms;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Every data-access object here is built with this.Database, which this class does not
    /// declare, and the XML and error-check members override members of NegociosBase.
    /// </summary>
    public class JustificativaFaltaInformacaoNegocios : NegociosBase
    {
        #region Variáveis

        /// <summary>
        /// SinalarAlteracao sets this and Salvar clears it only after every step succeeds.
        /// IndicarAlteracaoValor reads it so that only the first differing value is reported.
        /// </summary>
        private Boolean _houveAlteracao = false;
        /// <summary>
        /// When true, each Atribuir* setter stores zero or empty values without throwing. That lets
        /// persisted values be loaded without validation, and it also turns off the per-field
        /// checks in VerificarErros.
        /// </summary>
        private Boolean _carregamentoInicial;
        /// <summary>
        /// Working list for the current document. ListarTodos, AdicionarList, ImportarXml and
        /// ReaproveitarFormularioReferenciaNovo replace it, and Salvar, ExportarXml,
        /// ListarJustificativas and VerificarErros read it. The parameterless constructor leaves it
        /// null.
        /// </summary>
        private List<JustificativaFaltaInformacao> _listaRem;

        /// <summary>
        /// Supplies the document number and type that ListarTodos, Salvar and VerificarErros use as
        /// keys. ImportarXml overwrites only its number.
        /// </summary>
        private Torvazo.Formularios.Entidades.Documento _documento = new Torvazo.Formularios.Entidades.Documento();
        /// <summary>
        /// Each of these fields holds the last value accepted by the matching Atribuir* setter.
        /// VerificarErros calls the setters once per record, so afterwards they hold the last
        /// record's values.
        /// </summary>
        private int _codigotipoDocumento;
        private int _codigoIdioma;
        private int _numeroVersaoGrupoQuadroCampo;
        private long _codigoGrupoQuadroCampo;
        private long _numeroSequencial;
        private long _codigoTipoGrupoQuadroCampo;
        private String _descJustificativaFaltaInfo = String.Empty;

        /// <summary>
        /// Appended to a folder path by ExportarXml, and by ImportarXml when the given path does
        /// not contain ".xml".
        /// </summary>
        private const String NOME_ARQUIVO_XML = "JustificativaFaltaDocumento.xml";
 
        #endregion Variáveis

        #region Assinaturas Construtor

        /// <summary>
        /// Passed to every JustificativaFaltaInformacaoDados built here. Each other ASSINATURA_*
        /// constant goes only to the constructor of its own data class.
        /// </summary>
        private const string ASSINATURA = "EE3CCB7F-8E60-4130-89D8-80FFD44C8A2F";
        private const string ASSINATURA_ANEXO = "486C3D84-2C6B-4963-8D23-8A4EB25FBDFB";
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string ASSINATURA_COMPANHIA_ABERTA = "37FE3A2A-56CB-4b8c-B659-4B6C7BEEA1E4";

        //Busca a categoria do emitente que está fazendo o envio
        private const string ASSINATURA_REGISTRO_NORROVIO = "BAF4D287-3702-4fcf-BA97-E738C499FA51";

        //Busca a versao do dominio escolhido pela NORROVIO para o grupo da InfoFin
        private const string ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";

        //Busca o numero da versao do grupo
        private const string ASSINATURA_VERSAO_GRUPO_QUADRO_CAMPO = "21721D1C-3B8C-41ed-A26E-A8F6E92722C4";

        // Assinatura que busca uma lista de GrupoQuadroCampo para a validação
        private const string ASSINATURA_RETORNO_ROTINA_VALIDACAO_INFORMACAO = "7EA06CF7-48C7-4013-B13D-FBF6BF914F09";

        // Assinatura que busca uma lista de GrupoQuadroCampo para a validação de tipo de participante
        private const string ASSINATURA_RETORNO_ROTINA_VALIDACAO_INFORMACAO_TIPO_PARTICIPANTE = "FC4B0600-9D9C-4e18-8966-670CB4E81090";

        #endregion Assinaturas Construtor

        #region propriedade

        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        /// <summary>
        /// Callers set this to true before loading stored values so the setters skip their
        /// required-field checks.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }
        #endregion propriedade

        #region Construtor

        /// <summary>
        /// Loads the document through DocumentoNegocios first, because ListarTodos reads its number
        /// and type to fill _listaRem.
        /// </summary>
        public JustificativaFaltaInformacaoNegocios(long numeroSequencialDocumento)
        {
            _documento = (new DocumentoNegocios(numeroSequencialDocumento)).RetornarDocumento();
            ListarTodos();
        }
        // construtor para o enet que busca os itens cadastrados nas tabelas
        public JustificativaFaltaInformacaoNegocios(long numeroSequencialDocumento, bool onlyEnet)
        {
            // Same steps as the one-argument constructor, but onlyEnet is forwarded to
            // DocumentoNegocios when loading the document.
            _documento = (new DocumentoNegocios(numeroSequencialDocumento, onlyEnet)).RetornarDocumento();
            ListarTodos();
        }


        /// <summary>
        /// An empty document has no number or type, so the caller must fill _listaRem through
        /// AdicionarList, ImportarXml or ReaproveitarFormularioReferenciaNovo before listing,
        /// saving or checking errors.
        /// </summary>
        public JustificativaFaltaInformacaoNegocios()
        {
            _documento = new Torvazo.Formularios.Entidades.Documento();
        }
        #endregion

        #region MetodosPersonalizados

        /// <summary>
        /// Listar o grupo quadro campo baseado no código do tipo de documento e no
        /// número sequencial do documento
        /// </summary>
        /// <param name="codigoTipoDocumento">
        /// Código do tipo do documento
        /// </param>
        /// <param name="numeroSequencialDocumento">
        /// Número sequencial do documento
        /// </param>
        /// <returns>Lista de grupo quadro campo</returns>
        public List<GrupoQuadroCampo> ListarGrupoQuadroCampoSequencial(int codigoTipoDocumento, long numeroSequencialDocumento)
        {
            GrupoQuadroCampoNegocios negocio = new GrupoQuadroCampoNegocios();

            // Passes 1 as the second ListarQuadro argument together with the document number. The
            // result goes into a new list, so the caller can add or remove entries without
            // touching the source sequence.
            return new List<GrupoQuadroCampo>(negocio.ListarQuadro(codigoTipoDocumento, 1, numeroSequencialDocumento));
        }

        public List<GrupoQuadroCampo> ListarGrupoQuadroCampo(int codigoTipoDocumento, long codSub)
        {
            GrupoQuadroCampoNegocios negocio = new GrupoQuadroCampoNegocios();

            // Passes 2 as the second argument. The long codSub is cast to int, so in the default
            // unchecked context a value above int.MaxValue wraps to a negative code.
            return new List<GrupoQuadroCampo>(negocio.ListarQuadro(codigoTipoDocumento, 2 ,(int)codSub));
        }

        /// <summary>
        /// Método usado para retornar uma lista de GrupoQuadroCampo que possuam algum campo inválido.
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        /// <param name="codigoTipoDocumento"></param>
        /// <param name="codSub"></param>
        /// <returns></returns>
        public List<GrupoQuadroCampo> ListarGrupoQuadroCampoComErro1(long numeroSequencialDocumento, int codigoTipoDocumento, long codSub)
        {
            // The six data objects share this.Database and are disposed in reverse order when the
            // block ends, including when a lookup throws.
            using(GrupoQuadroCampoNegocios negocio = new GrupoQuadroCampoNegocios())
            using(RetornoRotinaValidacaoInformacaoTipoParticipanteDados retornoTipoParticipanteDados = new RetornoRotinaValidacaoInformacaoTipoParticipanteDados(this.Database, ASSINATURA_RETORNO_ROTINA_VALIDACAO_INFORMACAO_TIPO_PARTICIPANTE))
            using(RetornoRotinaValidacaoInformacaoDados retornoDados = new RetornoRotinaValidacaoInformacaoDados(this.Database, ASSINATURA_RETORNO_ROTINA_VALIDACAO_INFORMACAO))
            using(DocumentoDados documentoDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO))
            using(CompanhiaAbertaDados companhiaDados = new CompanhiaAbertaDados(this.Database, ASSINATURA_COMPANHIA_ABERTA))
            using(RegistroNorrovioDados registroDados = new RegistroNorrovioDados(this.Database, ASSINATURA_REGISTRO_NORROVIO))
            {
                Torvazo.Formularios.Entidades.Documento documento = documentoDados.Selecionar(numeroSequencialDocumento);
                // The document's CompanhiaAberta is replaced with the full record selected by its
                // registry sequence number. The same number then keys the RegistroNorrovio lookup
                // that supplies the participant type.
                documento.CompanhiaAberta = companhiaDados.Selecionar(documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio);

                // Selecionando categoria do emissor
                RegistroNorrovio registro = registroDados.Selecionar(documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio);

                // Rules narrowed by both issuer category and participant type. The list below is
                // narrowed by issuer category only.
                List<RetornoRotinaValidacaoInformacaoTipoParticipante> listaRetornoRotinaTipoPart =
                    new List<RetornoRotinaValidacaoInformacaoTipoParticipante>(retornoTipoParticipanteDados.Listar(documento.CompanhiaAberta.CodigoCategoriaEmissor, registro.CodigoTipoParticipante));
                List<RetornoRotinaValidacaoInformacao> listaRetornoRotina = new List<RetornoRotinaValidacaoInformacao>(retornoDados.Listar(documento.CompanhiaAberta.CodigoCategoriaEmissor));

                // Candidate groups for subgroup codSub, with 2 as the second ListarQuadro
                // argument, as in ListarGrupoQuadroCampo.
                List<GrupoQuadroCampo> lista = new List<GrupoQuadroCampo>(negocio.ListarQuadro(codigoTipoDocumento, 2, (int)codSub));
                List<GrupoQuadroCampo> listaRetorno = new List<GrupoQuadroCampo>();
                // A group is kept when a rule matches its document type, version number, group
                // code and group type, the company's category (and, in the first list, the
                // participant type), and also has CodigoValidacaoInformacaoNaoPreenchida equal to
                // 1. The loop stops at the first such rule.
                foreach (GrupoQuadroCampo grupo in lista)
                {
                    Boolean isRetornoEncontradoNaLista = false;
                    foreach (RetornoRotinaValidacaoInformacaoTipoParticipante retorno in listaRetornoRotinaTipoPart)
                    {
                        if (grupo.VersaoGrupoQuadroCampo.CodigoTipoDocumento == retorno.GrupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento &&
                            grupo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo == retorno.GrupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo &&
                            grupo.CodigoGrupoQuadroCampo == retorno.GrupoQuadroCampo.CodigoGrupoQuadroCampo &&
                            grupo.CodigoTipoGrupoQuadroCampo == retorno.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo &&
                            documento.CompanhiaAberta.CodigoCategoriaEmissor == retorno.CompanhiaAberta.CodigoCategoriaEmissor &&
                            registro.CodigoTipoParticipante == retorno.CompanhiaAberta.CodigoTipoParticipante &&
                            retorno.CodigoValidacaoInformacaoNaoPreenchida == 1)
                        {
                            isRetornoEncontradoNaLista = true;
                            break;
                        }
                    }
                    // The category-only rules are consulted only when no participant-type rule
                    // matched. For example, if a group's only participant-type rule has flag 2, a
                    // category rule with the same keys and flag 1 still keeps the group.
                    if (!isRetornoEncontradoNaLista)
                    {
                        foreach (RetornoRotinaValidacaoInformacao retorno in listaRetornoRotina)
                        {
                            if (grupo.VersaoGrupoQuadroCampo.CodigoTipoDocumento == retorno.GrupoQuadroCampo.VersaoGrupoQuadroCampo.CodigoTipoDocumento &&
                                grupo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo == retorno.GrupoQuadroCampo.VersaoGrupoQuadroCampo.NumeroVersaoGrupoQuadroCampo &&
                                grupo.CodigoGrupoQuadroCampo == retorno.GrupoQuadroCampo.CodigoGrupoQuadroCampo &&
                                grupo.CodigoTipoGrupoQuadroCampo == retorno.GrupoQuadroCampo.CodigoTipoGrupoQuadroCampo &&
                                documento.CompanhiaAberta.CodigoCategoriaEmissor == retorno.CompanhiaAberta.CodigoCategoriaEmissor &&
                                retorno.CodigoValidacaoInformacaoNaoPreenchida == 1)
                            {
                                isRetornoEncontradoNaLista = true;
                                break;
                            }
                        }
                    }
                    if (isRetornoEncontradoNaLista)
                    {
                        // Groups with no matching rule are dropped, and kept groups stay in the
                        // order ListarQuadro returned them.
                        listaRetorno.Add(grupo);
                    }
                }
                return listaRetorno;
            }
        }

        // Método criado para o Ent que possui uma assinatura para
        //buscar na tabela e não na página e na base da NORROVIO.
        public List<GrupoQuadroCampo> ListarGrupoQuadroCampo(long numeroSequencialDocumento, int codigoTipoDocumento, long codSub)
        {
            // Unlike ListarGrupoQuadroCampoComErro1, no rule filtering happens here. The groups
            // come from the four-argument ListarQuadro, which also receives the document number.
            using (GrupoQuadroCampoNegocios negocio = new GrupoQuadroCampoNegocios())
            using (RetornoRotinaValidacaoInformacaoDados retornoDados = new RetornoRotinaValidacaoInformacaoDados(this.Database, ASSINATURA_RETORNO_ROTINA_VALIDACAO_INFORMACAO))
            using (DocumentoDados documentoDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO))
            using (CompanhiaAbertaDados companhiaDados = new CompanhiaAbertaDados(this.Database, ASSINATURA_COMPANHIA_ABERTA))
            using (RegistroNorrovioDados registroDados = new RegistroNorrovioDados(this.Database, ASSINATURA_REGISTRO_NORROVIO))
            {
                Torvazo.Formularios.Entidades.Documento documento = documentoDados.Selecionar(numeroSequencialDocumento);
                documento.CompanhiaAberta = companhiaDados.Selecionar(documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio);

                // Selecionando categoria do emissor
                RegistroNorrovio registro = registroDados.Selecionar(documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio);

                // A document number above int range does not matter here, but codSub is still cast
                // to int before the call.
                List<GrupoQuadroCampo> lista = new List<GrupoQuadroCampo>(negocio.ListarQuadro(codigoTipoDocumento, 2, (int)codSub, numeroSequencialDocumento));                
                List<GrupoQuadroCampo> listaRetorno = new List<GrupoQuadroCampo>();
                foreach (GrupoQuadroCampo grupo in lista)
                {
                    // Copies every group in order, so the result has exactly as many entries as
                    // ListarQuadro returned.
                    listaRetorno.Add(grupo);
                }
                return listaRetorno;
            }
        }

        /// <summary>
        /// Listar o grupo quadro campo baseado no código do tipo de documento e da versão do 
        /// grupo campo
        /// sendo o SubGrupo igual a 3: Mutacoes
        /// </summary>
        /// <param name="numeroSequencialDocumento">
        /// documento selecionado na tela inicial - utilizado na validacao do ErrosBanco
        /// </param>
        /// <param name="codSub">
        /// novo subgrupo que quer abrir para listar os campos
        /// </param>
        /// <returns>Lista de GrupoQuadroCampos</returns>
        public List<GrupoQuadroCampo> ListarGrupoQuadroCampoMutacoes(long numeroSequencialDocumento, int codigoTipoDocumento, long codSub)
        {
            using (GrupoQuadroCampoNegocios negocio = new GrupoQuadroCampoNegocios())
            using (RetornoRotinaValidacaoInformacaoTipoParticipanteDados retornoTipoParticipanteDados = new RetornoRotinaValidacaoInformacaoTipoParticipanteDados(this.Database, ASSINATURA_RETORNO_ROTINA_VALIDACAO_INFORMACAO_TIPO_PARTICIPANTE))
            using (RetornoRotinaValidacaoInformacaoDados retornoDados = new RetornoRotinaValidacaoInformacaoDados(this.Database, ASSINATURA_RETORNO_ROTINA_VALIDACAO_INFORMACAO))
            using (DocumentoDados documentoDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO))
            using (CompanhiaAbertaDados companhiaDados = new CompanhiaAbertaDados(this.Database, ASSINATURA_COMPANHIA_ABERTA))
            using (RegistroNorrovioDados registroDados = new RegistroNorrovioDados(this.Database, ASSINATURA_REGISTRO_NORROVIO))
            {
                Torvazo.Formularios.Entidades.Documento documento = documentoDados.Selecionar(numeroSequencialDocumento);
                documento.CompanhiaAberta = companhiaDados.Selecionar(documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio);

                // Selecionando categoria do emissor
                RegistroNorrovio registro = registroDados.Selecionar(documento.CompanhiaAberta.NumeroSequencialRegistroNorrovio);

                List<RetornoRotinaValidacaoInformacaoTipoParticipante> listaRetornoRotinaTipoPart =
                    new List<RetornoRotinaValidacaoInformacaoTipoParticipante>(retornoTipoParticipanteDados.Listar(documento.CompanhiaAberta.CodigoCategoriaEmissor, registro.CodigoTipoParticipante));
                List<RetornoRotinaValidacaoInformacao> listaRetornoRotina = new List<RetornoRotinaValidacaoInformacao>(retornoDados.Listar(documento.CompanhiaAberta.CodigoCategoriaEmissor));

                // Passes 3 as the second argument, and every group returned is copied into the
                // result unfiltered and in order.
                List<GrupoQuadroCampo> lista = new List<GrupoQuadroCampo>(negocio.ListarQuadro(codigoTipoDocumento, 3 ,(int)codSub));
                List<GrupoQuadroCampo> listaRetorno = new List<GrupoQuadroCampo>();
                foreach (GrupoQuadroCampo grupo in lista)
                {
                    listaRetorno.Add(grupo);
                }
                return listaRetorno;
            }
        }

        #region RecuperarNumeroVersaoGrupoQuadroCampo
        ///<summary>
        ///Método para retornar o NumeroVersaoGrupo de acordo com o NumeroSequencialDocumento
        ///</summary>
        ///<param name="codigoTipoDocumento">Codigo do tipo de documento.</param>
        ///<param name="numeroSequencialDocumento">Numero Sequencial do Documento.</param>	
        public int RecuperarNumeroVersaoGrupo(int codigoTipoDocumento, long numeroSequencialDocumento)
        {
            // The version stored on the document wins. The lookup by document type runs only when
            // the document is missing or its version is zero or negative; for example, a stored
            // version 0 falls back to dados.Selecionar(codigoTipoDocumento).
            int NumeroVersaoGrupo = 0;
            // This DocumentoDados is not in a using block, unlike the VersaoGrupoQuadroCampoDados
            // below.
            Torvazo.Formularios.Entidades.Documento doc = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO).Selecionar(numeroSequencialDocumento);
            if (doc != null)
                NumeroVersaoGrupo = doc.NumeroVersaoGrupoQuadroCampo;
            if (NumeroVersaoGrupo <= 0)
            {
                using (VersaoGrupoQuadroCampoDados dados = new VersaoGrupoQuadroCampoDados(this.Database, ASSINATURA_VERSAO_GRUPO_QUADRO_CAMPO))
                {
                    NumeroVersaoGrupo = dados.Selecionar(codigoTipoDocumento);
                }
            }
            return NumeroVersaoGrupo;
        }
        #endregion

        public void ReaproveitarFormularioReferenciaNovo(Int64 numeroSequencialDocumentoNovo, Int64 numeroSequencialDocumentoAntigo)
        {
            DatasExerciciosSociaisNegocios dataEx = new DatasExerciciosSociaisNegocios();
            // Convert.ToInt32 throws OverflowException when the new document number exceeds the
            // Int32 range, before anything is read or saved.
            dataEx.NumeroSequencialDocumento = Convert.ToInt32(numeroSequencialDocumentoNovo);
            // The exercise dates of the new document are loaded here, because the loop below
            // chooses each record's version from the year of the last exercise's start date.
            dataEx.ListarDatas();

            using (JustificativaFaltaInformacaoDados dados = new JustificativaFaltaInformacaoDados(this.Database, ASSINATURA))
            {
                JustificativaFaltaInformacao ret = new JustificativaFaltaInformacao();
                DocumentoNegocios docNegocio = new DocumentoNegocios();
                // _documento now points to the new document, so the Salvar call below deletes and
                // inserts rows under the new number.
                _documento = docNegocio.Selecionar(numeroSequencialDocumentoNovo);
                // Records are read from the old document with document type code 8, whatever the
                // type of either document.
                ret.NumeroSequencialDocumento = numeroSequencialDocumentoAntigo;
                ret.CodigoTipoDocumento = 8;

                _listaRem = new List<JustificativaFaltaInformacao>();
                _listaRem.AddRange(dados.Listar(ret));

                foreach (JustificativaFaltaInformacao item in _listaRem)
                {
                    // Each record is moved to the new document. Its version is set from the
                    // document and then replaced by a year rule: before 2017 gives 1, 2017 gives
                    // 2, and 2018 or later gives 3. For example, a last exercise starting in 2017
                    // gives version 2.
                    item.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    item.NumeroVersaoGrupoQuadroCampo = _documento.NumeroVersaoGrupoQuadroCampo;

                    if (dataEx.RetornarDataInicioUltimoExSo().Year < 2017)
                        item.NumeroVersaoGrupoQuadroCampo = 1;
                    else if (dataEx.RetornarDataInicioUltimoExSo().Year < 2018)
                        item.NumeroVersaoGrupoQuadroCampo = 2;
                    else
                        item.NumeroVersaoGrupoQuadroCampo = 3;
               }

                // Replaces every row of the new document with the copied list and updates its
                // pending status, the same way an edit is saved.
                this.Salvar();
            }
        }
        #endregion

        #region Propriedades

        public void SinalarAlteracao()
        {
            _houveAlteracao = true;
        }

        public void AtribuirNumeroSequencial(long value)
        {
            _numeroSequencial = _documento.NumeroSequencialDocumento;
        }

        public long RetornarNumeroSequencial()
        {
            return _numeroSequencial;
        }

        public void AtribuirCodigoIdioma(int valor)
        {
            // When not in initial loading, zero is rejected with CAMPO_OBRIGATORIO and the field
            // keeps its previous value. VerificarErros depends on this throw to report a missing
            // field.
            if (!this.CarregamentoInicial)
            {
                if (valor == 0)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
            _codigoIdioma = valor;
        }

        /// <summary>
        /// Same rule as the language setter: zero throws unless CarregamentoInicial is true, and a
        /// rejected value is never stored.
        /// </summary>
        public void AtribuirCodigoTipoDocumento(int valor)
        {
            if (!this.CarregamentoInicial)
            {
                if (valor == 0)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
            _codigotipoDocumento = valor;
        }

        public int RetornarCodigoIdioma()
        {
            return _codigoIdioma;
        }

        public int RetornarCodigoTipoDocumento()
        {
            return _codigotipoDocumento;
        }

        /// <summary>
        /// Zero throws CAMPO_OBRIGATORIO outside initial loading. A negative version passes,
        /// because only zero is tested.
        /// </summary>
        public void AtribuirNumeroVersaoQuadroCampo(int valor)
        {
            if (!this.CarregamentoInicial)
            {
                if (valor == 0)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
            _numeroVersaoGrupoQuadroCampo = valor;
        }

        public int RetornarNumeroVersaoQuadroCampo()
        {
            return _numeroVersaoGrupoQuadroCampo;
        }

        /// <summary>
        /// Only zero is rejected. Any other long, including negatives, is stored.
        /// </summary>
        public void AtribuirCodigoGrupoQuadroCampo(long valor)
        {
            if (!this.CarregamentoInicial)
            {
                if (valor == 0)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
            _codigoGrupoQuadroCampo = valor;
        }

        public long RetornarCodigoGrupoQuadroCampo()
        {
            return _codigoGrupoQuadroCampo;
        }

        /// <summary>
        /// Same zero-only rule as the group code setter.
        /// </summary>
        public void AtribuirCodigoTipoGrupoQuadroCampo(long valor)
        {
            if (!this.CarregamentoInicial)
            {
                if (valor == 0)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
            _codigoTipoGrupoQuadroCampo = valor;
        }

        public long RetornarCodigoTipoGrupoQuadroCampo()
        {
            return _codigoTipoGrupoQuadroCampo;
        }

        public void AtribuirDescJustificativaFaltaInfo(string valor)
        {
            if (!this.CarregamentoInicial)
            {
                // Null and empty strings are rejected, but a string of only spaces passes, because
                // IsNullOrEmpty does not trim.
                if (String.IsNullOrEmpty(valor))
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
            _descJustificativaFaltaInfo = valor;
        }

        public string RetornarDescJustificativaFaltaInfo()
        {
            return _descJustificativaFaltaInfo;
        }
    
        #endregion Propriedades

        #region Métodos
        public void VerificarExistenciaDadosTabela(long numeroSequencialDocumento, int codigoTipoDocumento, int codigoGrupoQuadroCampo, int codigoTipoGrupoQuadroCampo)
        {
            // Resolves the group version the same way RecuperarNumeroVersaoGrupo does, then
            // delegates to the overload that takes an explicit version.
            int NumeroVersaoGrupo = 0;
            Torvazo.Formularios.Entidades.Documento doc = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO).Selecionar(numeroSequencialDocumento);
            if (doc != null)
                NumeroVersaoGrupo = doc.NumeroVersaoGrupoQuadroCampo;
            if (NumeroVersaoGrupo <= 0)
            {
                using (VersaoGrupoQuadroCampoDados dados = new VersaoGrupoQuadroCampoDados(this.Database, ASSINATURA_VERSAO_GRUPO_QUADRO_CAMPO))
                {
                    NumeroVersaoGrupo = dados.Selecionar(codigoTipoDocumento);
                }
            }
            VerificarExistenciaDadosTabela(numeroSequencialDocumento, codigoTipoDocumento, NumeroVersaoGrupo, codigoGrupoQuadroCampo, codigoTipoGrupoQuadroCampo);
        }
        /// <summary>
        /// Returns normally when the group has no saved data. Otherwise it throws
        /// ValorInvalidoExcecao with EXISTEM_DADOS_CADASTRADOS, so callers use the throw as the
        /// "data exists" answer.
        /// </summary>
        public void VerificarExistenciaDadosTabela(long numeroSequencialDocumento, int codigoTipoDocumento, int numeroVersaoGrupoQuadroCampo, int codigoGrupoQuadroCampo, int codigoTipoGrupoQuadroCampo)
        {
            GrupoQuadroCampo grupo = new GrupoQuadroCampo();
            String nomeclasse = string.Empty;
            using (GrupoQuadroCampoNegocios negocios = new GrupoQuadroCampoNegocios())
            {
                grupo = negocios.Selecionar(codigoTipoDocumento, numeroVersaoGrupoQuadroCampo, codigoGrupoQuadroCampo, codigoTipoGrupoQuadroCampo);
            }

            // Free-text groups are checked against document attachments listed by document number,
            // subgroup and group code. Any attachment counts as existing data.
            if (grupo.IndicadorTextoLivre)
            {
                using (AnexoDocumentoDados dadosAnexoDocDados = new AnexoDocumentoDados(this.Database, ASSINATURA_ANEXO))
                {
                    if (dadosAnexoDocDados.Listar(numeroSequencialDocumento, grupo.CodigoSubGrupoQuadroCampo, grupo.CodigoGrupoQuadroCampo).Count > 0)
                    {
                        throw new ValorInvalidoExcecao("EXISTEM_DADOS_CADASTRADOS");
                    }
                }
            }
            else
            {
                // The group's related control name is mapped to a business class name. The two
                // control names tested below bypass the map: they use InfoFinaDFinNegocios and are
                // counted through the all-mutations method.
                nomeclasse = Torvazo.Formularios.Utilidades.Funcoes.DeParaFormNegocio(grupo.NomeControleRelacionado.Trim());
                Boolean isMutacao = false;
                if ((grupo.NomeControleRelacionado.Trim() == "0|1|0|0") || (grupo.NomeControleRelacionado.Trim() == "0|2|0|0"))
                {
                    isMutacao = true;
                    nomeclasse = "InfoFinaDFinNegocios";
                }
                // An empty class name means the control name has no mapping, and this is reported
                // as its own error, before any reflection runs.
                if (String.IsNullOrEmpty(nomeclasse))
                {
                    throw new ValorInvalidoExcecao("ATUALIZAR_FUNCAO_DE_PARA_FORM_NEGOCIO");
                }
                try
                {
                    Object objeto = new object();
                    int grupoDomminio = 0;
                    int grupoQuadroCampo = 0;
                    int tipodominio = 0;
                    //BuscarQuantidadeRegistros
                    //Sobrecarga
                    //Se for termo aditivo, busca direto na classe que tem todos os grupos. Nesse caso, nao eh instanciado nenhum dos grupos, apenas um objeto do tipo documento
                    if (codigoTipoDocumento == ((int)TipoDocumento.FormularioReferencia) || codigoTipoDocumento == ((int)TipoDocumento.Itr))
                    {
                        // The path is built from the executable path in upper case with the
                        // executable file name removed, plus the DLL name. The type is then looked
                        // up by the mapped name inside this namespace.
                        var assembly = Assembly.LoadFrom(Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "\\Torvazo.Formularios.Negocios.dll");
                        var type = assembly.GetType("Torvazo.Formularios.Negocios." + nomeclasse.Trim());
                        var construtor = type.GetConstructor(new Type[] { });
                        objeto = construtor.Invoke(new object[] { });
                    }
                    else
                    {
                        // For other document types, a control name split on '|' into more than two
                        // parts supplies parts 1, 2 and 3. For example, "0|5|7|1" gives
                        // grupoDomminio 5, grupoQuadroCampo 7 and tipodominio 1, and the
                        // constructor then receives (document number, 7, 5, 1).
                        String[] numerosGrupo = grupo.NomeControleRelacionado.Split('|');
                        if (numerosGrupo.Length > 2)
                        {
                            grupoDomminio = Convert.ToInt32(numerosGrupo[1]);
                            grupoQuadroCampo = Convert.ToInt32(numerosGrupo[2]);
                            tipodominio = Convert.ToInt32(numerosGrupo[3]);

                            var assembly = Assembly.LoadFrom(Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "\\Torvazo.Formularios.Negocios.dll");
                            var type = assembly.GetType("Torvazo.Formularios.Negocios." + nomeclasse.Trim());
                            // The constructor must take exactly Int64, Int32, Int32 and Int32 in
                            // that order, or GetConstructor returns no match.
                            var construtor = type.GetConstructor(new Type[] { typeof(Int64), typeof(Int32), typeof(Int32), typeof(Int32) });
                            objeto = construtor.Invoke(new object[] { numeroSequencialDocumento, grupoQuadroCampo, grupoDomminio, tipodominio });
                        }
                        else
                        {
                            // Control names with two parts or fewer fall back to the parameterless
                            // constructor.
                            var assembly = Assembly.LoadFrom(Application.ExecutablePath.ToUpper().Replace("EMPRESASNET.EXE", "") + "\\Torvazo.Formularios.Negocios.dll");
                            var type = assembly.GetType("Torvazo.Formularios.Negocios." + nomeclasse.Trim());
                            var construtor = type.GetConstructor(new Type[] { });
                            objeto = construtor.Invoke(new object[] { });
                        }
                    }
                    // The counting method is found by name on the built object's runtime type.
                    // Mutation groups count across all mutations, and other groups count by
                    // document.
                    var metodoSelecionarTodos = (isMutacao ? objeto.GetType().GetMethod("BuscarQuantidadeRegistrosTodasMutacoes") : objeto.GetType().GetMethod("BuscarQuantidadeRegistros"));
                    
                    Int64 numRegistros=0;
                                      
                    if (isMutacao)
                    {
                        // The mutation count gets the document type and the domain group. For
                        // example, a non-FR/ITR document with "0|1|0|0" calls
                        // BuscarQuantidadeRegistrosTodasMutacoes(codigoTipoDocumento, 1).
                        numRegistros = Int64.Parse(metodoSelecionarTodos.Invoke(objeto, new Object[] { codigoTipoDocumento, grupoDomminio }).ToString());
                    }
                    else
                    {
                        // Whatever the method returns is turned into text and parsed as Int64, so
                        // it must print as a whole number.
                        numRegistros = Int64.Parse(metodoSelecionarTodos.Invoke(objeto, new Object[] { numeroSequencialDocumento }).ToString());
                    }

                    // Any positive count blocks the operation. A count of zero or below lets the
                    // method return normally.
                    if (numRegistros > 0)
                    {
                        throw new ValorInvalidoExcecao("EXISTEM_DADOS_CADASTRADOS");
                    }
                }
                catch (ValorInvalidoExcecao gvie)
                {
                    throw new ValorInvalidoExcecao(gvie.Message);
                }
                catch
                {
                    throw;
                }
            }
        }

        private bool IndicarAlteracaoValor(object valorPersistido, object valorNovo)
        {
            // True only when not in initial loading, no change has been flagged yet, and the
            // values differ by Equals. For example, persisted 3 and new 4 give true, and a second
            // differing value gives false once _houveAlteracao is set. valorNovo must not be null.
            return this.CarregamentoInicial == false &&
                this._houveAlteracao == false &&
                valorNovo.Equals(valorPersistido) == false;
        }

        /// <summary>
        /// Lista as Justificativas disponíveis      
        /// </summary>
        /// <returns></returns>
        public IList<JustificativaFaltaInformacao> ListarJustificativas()
        {
            // Returns a separate list holding the same record objects. Adding or removing entries
            // leaves _listaRem alone, but edits to a record are seen by Salvar.
            IList<JustificativaFaltaInformacao> ret = new List<JustificativaFaltaInformacao>();
            foreach (JustificativaFaltaInformacao item in _listaRem)
            {
                ret.Add(item);
            }
            return ret;
        }
        /// <summary>
        /// Retorna a lista de todas as JustificativaFaltaInformacao do documento
        /// </summary>
        /// <returns>Retorna a lista de todas as Justificativas relacionadas.</returns>
        public System.ComponentModel.BindingList<JustificativaFaltaInformacao> ListarTodos()
        {
            // The working list is cleared before the query, so if Listar throws, _listaRem is left
            // empty rather than holding the previous records.
            _listaRem = new List<JustificativaFaltaInformacao>();
            System.ComponentModel.BindingList<JustificativaFaltaInformacao> bindRem;
            using (JustificativaFaltaInformacaoDados remDados = new JustificativaFaltaInformacaoDados(this.Database, ASSINATURA))
            {
                JustificativaFaltaInformacao ret = new JustificativaFaltaInformacao();
                // The filter record carries the document number and type, so only this document's
                // records of that type are listed.
                ret.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                ret.CodigoTipoDocumento = _documento.CodigoTipoDocumento;

                // The BindingList wraps the list returned by Listar. _listaRem receives the same
                // record objects, so edits made through the binding reach Salvar, but rows added
                // to the binding do not.
                bindRem = new System.ComponentModel.BindingList<JustificativaFaltaInformacao>(remDados.Listar(ret));
                if (bindRem != null)
                {
                    foreach (JustificativaFaltaInformacao item in bindRem)
                        _listaRem.Add(item);
                }
            }
            return bindRem;
        }
        
        /// <summary>
        /// Seleciona uma JustificativaFaltaInformacao preenchida
        /// </summary>
        /// <param name="rem">JustificativaFaltaInformacao na qual serão preenchido os campos</param>
        /// <returns>Justificativas preenchida</returns>
        public JustificativaFaltaInformacao Selecionar(JustificativaFaltaInformacao rem)
        {
            using (JustificativaFaltaInformacaoDados remDados = new JustificativaFaltaInformacaoDados(this.Database, ASSINATURA))
            {
                return remDados.Selecionar(rem);
            }
        }

        public GrupoQuadroCampo SelecionarPai(int codigoTipoDocumento, int numeroVersaoGrupoQuadroCampo, long codigoGrupoQuadroCampo, long codigoTipoGrupoQuadroCampo)
        {
            GrupoQuadroCampoNegocios campoNegocio = new GrupoQuadroCampoNegocios();
            // Both long codes are cast to int before the lookup, so values outside int range wrap.
            return campoNegocio.Selecionar(codigoTipoDocumento, numeroVersaoGrupoQuadroCampo, (int)codigoGrupoQuadroCampo, (int)codigoTipoGrupoQuadroCampo);
        }

        public void AdicionarList(List<JustificativaFaltaInformacao> remOrgao)
        {
            if (remOrgao == null)
                throw new ArgumentNullException("remOrgao");
            // The argument list is copied, so later changes to the caller's list do not reach
            // _listaRem, though the record objects are shared.
            _listaRem = new List<JustificativaFaltaInformacao>(remOrgao);
        }
        /// <summary>
        /// Salva as alterações realizadas na JustificativaFaltaInformacao.
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (JustificativaFaltaInformacaoDados remDados = new JustificativaFaltaInformacaoDados(this.Database, ASSINATURA))
                {
                    JustificativaFaltaInformacao ret = new JustificativaFaltaInformacao();
                    // Only the document number is set on the filter record, so Excluir is given
                    // every row of the document, whatever its type. This makes the save a full
                    // replace of the document's rows by _listaRem.
                    ret.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;
                    remDados.Excluir(ret);
                    foreach (JustificativaFaltaInformacao item in _listaRem)
                    {
                        // A record with language 0 is saved with language 1. The change is made on
                        // the record object itself, so it stays in _listaRem.
                        if (item.CodigoIdioma == 0)
                        {
                            item.CodigoIdioma = 1;
                        }
                        remDados.Salvar(item);
                    }
                }
                // After the rows are written, the document's pending status is updated through the
                // base class with the flags true and false.
                AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
            }
            catch (Exception exc)
            {
                throw exc;
            }
            // Reached only when every step succeeded. Any exception leaves HouveAlteracao as it
            // was.
            _houveAlteracao = false;
        }

        #endregion

        #region InterfaceFormExportImportXml

        public override void ExportarXml(string caminhoArquivo)
        {
            // The file name is always appended, so caminhoArquivo must be a folder. Nothing is
            // written when _listaRem is null.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            if (_listaRem != null)
            {
                Utilidades.Serializador.SerializarXml<List<JustificativaFaltaInformacao>>(_listaRem, caminhoArquivo);
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path containing ".xml" anywhere is used as a file. Any other path is treated as a
            // folder and gets the standard file name.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            System.IO.FileInfo file = new System.IO.FileInfo(caminhoArquivo);
            // When the file does not exist, nothing changes and null is returned, with no error.
            if (file.Exists)
            {
                try
                {
                    _listaRem = Utilidades.Serializador.DeserializarXml<List<JustificativaFaltaInformacao>>(caminhoArquivo);
                    if (_listaRem != null)
                    {
                        // parametros[0] must hold the target document number. It is turned into
                        // text and converted to Int64, then stamped on every imported record
                        // before Salvar replaces the document's rows.
                        _documento.NumeroSequencialDocumento = Convert.ToInt64(parametros[0].ToString());


                        foreach (JustificativaFaltaInformacao item in _listaRem)
                        {
                            item.NumeroSequencialDocumento = _documento.NumeroSequencialDocumento;

                        }
                        Salvar();
                    }
                    else
                    {
                        // A file that deserializes to null is reported as JUSTIFICATIVA. A
                        // successful import also returns null.
                        throw new ValorInvalidoExcecao("JUSTIFICATIVA");
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // Returns null and reads nothing.
            return null;
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // Always throws, so callers must not route ITR/DFP quadro imports to this class.
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region Erros
        public override IList<Validador> VerificarErros()
        {
            Validador e = null;
            List<Validador> res = new List<Validador>();
            String tag = String.Empty;
            ArvoreGrupoQuadroCampoSubCampoNegocios arvore = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // The tag for this form's quadro is used as the base of every error tag below.
            // QuadroCampoNegocio maps each tag to the exception type stored on the Validador.
            tag = arvore.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioJustificativaFaltaInformacao");
            GrupoQuadroCampoNegocios QuadroCampoNegocio = new GrupoQuadroCampoNegocios(tag, _documento.NumeroSequencialDocumento);

            //Verificar se existe alguma justificativa cadastrada
            if (_listaRem.Count <= 0)
            {
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception ex)
                {
                    e = new Validador();
                    e.MensagemExcecao = ex.Message;
                    e.OrigemExcecao = "JustificativaFaltaInformacao";
                    e.TagCampo = tag;
                    e.TipoExcecao = QuadroCampoNegocio.RetornaExcecao(e.TagCampo, TipoVerificacaoErro.Validacao);
                    res.Add(e);
                }
            }


            // Each record goes through five setters, and each failure adds a Validador whose tag
            // is the base tag plus 1 to 5. For example, a record with group code 0 and an empty
            // description yields two entries, tagged tag+"1" and tag+"4".
            for (int i = 0; i < _listaRem.Count; i++)
            {
                JustificativaFaltaInformacao JustificativaFaltaInformacao = _listaRem[i];
                try
                {
                    // These calls also overwrite the class fields with the record's values. With
                    // CarregamentoInicial true none of them throws, so only the empty-list error
                    // can appear.
                    this.AtribuirCodigoGrupoQuadroCampo(JustificativaFaltaInformacao.CodigoGrupoQuadroCampo);
                }
                catch (Exception ex)
                {
                    e = new Validador();
                    e.MensagemExcecao = ex.Message;
                    e.OrigemExcecao = "CodigoGrupoQuadroCampo";
                    e.TagCampo = tag + "1";
                    e.TipoExcecao = QuadroCampoNegocio.RetornaExcecao(e.TagCampo, TipoVerificacaoErro.Validacao);
                    res.Add(e);
                }
                try
                {
                    this.AtribuirCodigoTipoDocumento(JustificativaFaltaInformacao.CodigoTipoDocumento);
                }
                catch (Exception ex)
                {
                    e = new Validador();
                    e.MensagemExcecao = ex.Message;
                    e.OrigemExcecao = "CodigotipoDocumento";
                    e.TagCampo = tag + "2";
                    e.TipoExcecao = QuadroCampoNegocio.RetornaExcecao(e.TagCampo, TipoVerificacaoErro.Validacao);
                    res.Add(e);
                }
                try
                {
                    this.AtribuirCodigoTipoGrupoQuadroCampo(JustificativaFaltaInformacao.CodigoTipoGrupoQuadroCampo);
                }
                catch (Exception ex)
                {
                    e = new Validador();
                    e.MensagemExcecao = ex.Message;
                    e.OrigemExcecao = "CodigoTipoGrupoQuadroCampo";
                    e.TagCampo = tag + "3";
                    e.TipoExcecao = QuadroCampoNegocio.RetornaExcecao(e.TagCampo, TipoVerificacaoErro.Validacao);
                    res.Add(e);
                }
                try
                {
                    this.AtribuirDescJustificativaFaltaInfo(JustificativaFaltaInformacao.DescJustificativaFaltaInfo);
                }
                catch (Exception ex)
                {
                    e = new Validador();
                    e.MensagemExcecao = ex.Message;
                    e.OrigemExcecao = "DescJustificativaFaltaInfo";
                    e.TagCampo = tag + "4";
                    e.TipoExcecao = QuadroCampoNegocio.RetornaExcecao(e.TagCampo, TipoVerificacaoErro.Validacao);
                    res.Add(e);
                }
                try
                {
                    this.AtribuirNumeroVersaoQuadroCampo(JustificativaFaltaInformacao.NumeroVersaoGrupoQuadroCampo);
                }
                catch (Exception ex)
                {
                    e = new Validador();
                    e.MensagemExcecao = ex.Message;
                    e.OrigemExcecao = "NumeroVersaoGrupoQuadroCampo";
                    e.TagCampo = tag + "5";
                    e.TipoExcecao = QuadroCampoNegocio.RetornaExcecao(e.TagCampo, TipoVerificacaoErro.Validacao);
                    res.Add(e);
                }
            }
            // Errors are listed in record order, and within a record in setter order. An empty
            // result means every record passed.
            return res;
        }
        #endregion
    }
}
