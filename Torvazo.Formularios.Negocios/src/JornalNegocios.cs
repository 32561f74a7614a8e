using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Business rules for the newspapers of a filing document. One working Jornal (_jornal) is
    /// filled through the Atribuir methods and then saved, exported or validated. Names come from
    /// the official domain list or, failing that, from an auxiliary table of user-added names.
    /// </summary>
    [Serializable()]
    public class JornalNegocios : NegociosBase
    {
        // Assinaturas
        private const string NOME_ARQUIVO_XML = "Jornais.xml";
        /// <summary>
        /// Signature strings are passed unchanged to the data classes when they are constructed.
        /// Each data class is given its own signature.
        /// </summary>
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string ASSINATURA_JORNAL = "780C1E0E-4DEF-4c91-95DF-3647B9EB3169";
        private const string ASSINATURA_ESTADO = "8E1AE875-AF1A-41a9-ABEC-C292AF5ACAF0";

        // Objetos
        private Jornal _jornal = null;
        #region Construtor
        public JornalNegocios()
        {
            // Inicializa os objetos
            _jornal = new Jornal();
        }
        #endregion

        #region JORNAL

        /// <summary>
        /// Método responsável por listar os jornais que estão no domínio e que estão na tabela auxiliar
        /// </summary>
        /// <returns>Lista ordenada de jornais</returns>
        public List<Jornal> ListaJornalDominioOutros()
        {
            IList<DetalheDominio> detalheDominioLista = ListaJornalDominio();

            // Inicializa lista de jornal
            List<Jornal> jornalLista = new List<Jornal>();
            Jornal jornal = null;

            // Percorre lista adicionando os jornais do domínio
            for (int i = 0; i < detalheDominioLista.Count; i++)
            {
                jornal = new Jornal();
                jornal.CodigoJornal = detalheDominioLista[i].Dominio.CodigoOpcao;
                jornal.NomeJornal = detalheDominioLista[i].DescricaoOpcaoDominio;
                jornalLista.Add(jornal);
            }

            IList<Jornal> jornalListaAux = new List<Jornal>();
            jornalListaAux = ListarJornalOutros();
            for (int i = 0; i < jornalListaAux.Count; i++)
            {
                jornal = new Jornal();
                jornal.CodigoJornal = jornalListaAux[i].CodigoJornal;
                jornal.NomeJornal = jornalListaAux[i].NomeJornal;
                jornalLista.Add(jornal);
            }

            // Efetua a ordenação
            var comparison = new Comparison<Jornal>(Compare);
            // Official and auxiliary names are merged first and then sorted together, so the list
            // is alphabetical regardless of source. Entries with the same name in both sources are
            // both kept.
            jornalLista.Sort(comparison);
            
            return jornalLista;
        }
       
        /// <summary>
        /// Método responsável por excluir jornal
        /// </summary>
        /// <param name="jornal">Jornal a ser excluído</param>
        public void Excluir(Jornal jornal)
        {
            try
            {
                //Instancia classe de serviço.
                using (JornalDados JornalDados = new JornalDados(Database, ASSINATURA_JORNAL))
                {
                    List<Jornal> jornals = null;
                    // Read the stored row before deleting it, because afterwards it can no longer
                    // be read. Its code and auxiliary flag decide whether the auxiliary name is
                    // cleaned up.
                    Jornal jornalUse = Selecionar(jornal.Documento.NumeroSequencialDocumento, (long)jornal.NumeroSequencialJornal);
                    JornalDados.Excluir(jornal);

                    if (jornalUse != null)
                    {
                        if (jornalUse.IndicadorUtilizacaoTabelaAuxiliarJornal)
                        {
                            jornals = Listar(jornalUse.CodigoJornal);
                        }
                        // Runs when no newspaper with this code remains, or when no lookup was
                        // made because the entry was not auxiliary. An auxiliary name therefore
                        // goes away only once nothing still points at it.
                        if (jornals == null || jornals.Count == 0) ExcluirTabelaAuxiliar(jornalUse);
                    }
                }
                AtualizarPendenciaDocumento(true, false, jornal.Documento.NumeroSequencialDocumento);
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Método responsável por excluir jornal da tabela auxiliar
        /// </summary>
        /// <param name="jornal">Jornal a ser excluído da tabela auxiliar</param>
        public void ExcluirTabelaAuxiliar(Jornal jornal)
        {
            try
            {
                //Instancia classe de serviço.
                using (JornalDados JornalDados = new JornalDados(Database, ASSINATURA_JORNAL))
                {
                    JornalDados.ExcluirTabelaAuxiliar(jornal);
                    
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método responsável por recuperar um Jornal através dos parâmetros
        /// </summary>
        /// <param name="numeroSequencialDocumento">[long] Parâmetro dos Jornals</param>
        /// <param name="numeroSequencialJornal">[long] Parâmetro do Jornals</param>
        /// <returns>[Jornal] Entidade de Jornals</returns>
        public Jornal Selecionar(long numeroSequencialDocumento, long numeroSequencialJornal)
        {
            try
            {
                //Instancia classe de serviço.
                using (JornalDados JornalDados = new JornalDados(Database, ASSINATURA_JORNAL))
                {
                    return JornalDados.Selecionar(numeroSequencialDocumento, numeroSequencialJornal);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método responsável por atualizar jornal
        /// </summary>
        /// <param name="jornal">Jornal com os dados atuais</param>
        /// <param name="jornalAnterior">Jornal com os dados anteriores</param>
        public void Atualizar(Jornal jornal, Jornal jornalAnterior)
        {
            try
            {
                //Instancia classe de serviço.
                using (JornalDados JornalDados = new JornalDados(Database, ASSINATURA_JORNAL))
                {
                    // Executa alterações no registro atual
                    JornalDados.Atualizar(jornal, jornalAnterior);
                }
                AtualizarPendenciaDocumento(true, false, jornal.Documento.NumeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método responsável por salvar jornal
        /// </summary>
        /// <returns>Retorno da inclusão do jornal</returns>
        public int Salvar()
        {
            int retorno = 0;

            try
            {
                //Instancia classe de serviço.
                using (JornalDados JornalDados = new JornalDados(Database, ASSINATURA_JORNAL))
                {
                    // Recupera se o registro ja existe, caso exista salva e atualizar
                    Jornal jornal = Selecionar(_jornal.Documento.NumeroSequencialDocumento, (long)_jornal.NumeroSequencialJornal);

                    // Resolve the typed name in order: official domain, then auxiliary table, then
                    // a new auxiliary row. The code, name and flag are overwritten so the stored
                    // entry always carries the resolved values. ValidarNomeJornal reads the base
                    // Documento number, so AtribuirNumeroSequencialDocumento must be called first.
                    Jornal jornalInserir = ValidarNomeJornal(_jornal.NomeJornal, true);
                    _jornal.CodigoJornal = jornalInserir.CodigoJornal;
                    _jornal.NomeJornal = jornalInserir.NomeJornal;
                    _jornal.IndicadorUtilizacaoTabelaAuxiliarJornal = jornalInserir.IndicadorUtilizacaoTabelaAuxiliarJornal;

                    // A state flagged as auxiliary is matched by name. If it is not found it is
                    // inserted, and its code is copied back so the saved newspaper points at that
                    // row.
                    if (_jornal.Estado.IndicadorUtilizacaoTabelaAuxiliar)
                    {
                        EstadoDados estadoDados = new EstadoDados(Database, ASSINATURA_ESTADO);
                        Estado estado = estadoDados.SelecionarTabelaAuxiliar(0, _jornal.Estado.NomeEstado);
                        if (estado == null)
                        {
                            estado = new Estado();
                            estado = estadoDados.SalvarEstadoTabelaAuxiliar(_jornal.Estado);
                        }
                        _jornal.Estado.CodigoEstado = estado.CodigoEstado;
                    }

                    // No stored row means insert. Otherwise the stored row is passed as the
                    // previous values for the update. Only the insert sets the return value, so an
                    // update returns 0.
                    if (jornal == null)
                    {
                        retorno = JornalDados.Salvar(_jornal);
                    }
                    else
                    {
                        // Executa alterações no registro atual
                        JornalDados.Atualizar(_jornal, jornal);
                    }
                }
                // Mark the document as pending only after the newspaper write has completed
                // without an exception.
                using (DocumentoDados doc = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    // Atualiza pendencia documento
                    doc.AtualizarPendenciaDocumento(true, false, _jornal.Documento.NumeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return retorno;
        }

        /// <summary>
        /// Método responsável por reaproveitar o formulário cadastrais
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo">Número sequencial do documento novo</param>
        /// <param name="numeroSequencialDocumentoAntigo">Número sequencial do documento antigo</param>
        public void ReaproveitarFormularioCadastral(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            #region Jornal

            //Copiando dados do documento antigo.
            List<Jornal> jornalListaCopia = new List<Jornal>();
            jornalListaCopia.AddRange(Listar(numeroSequencialDocumentoAntigo));

            //Mudando o numero do documento.
            foreach (Jornal jornal in jornalListaCopia)
            {
                jornal.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                // A sequence number of 0 is meant to make the lookup in Salvar miss, so each copy
                // is inserted as a new row of the new document.
                jornal.NumeroSequencialJornal = 0;

                // Salvar works only on _jornal, so each copy must be assigned before saving. After
                // the loop, _jornal holds the last copy.
                AtribuirJornal(jornal);
                AtribuirNumeroSequencialDocumento(numeroSequencialDocumentoNovo);
                Salvar();
            }

            #endregion Jornal
        }

        /// <summary>
        /// Método responsável por salvar jornal na tabela auxiliar
        /// </summary>
        /// <param name="jornal">Jornal a ser salvo na tabela auxiliar</param>
        /// <returns>Código do jornal na tabela auxiliar</returns>
        public int SalvarJornalTabelaAuxiliar(Jornal jornal)
        {
            int retorno = 0;

            try
            {
                //Instancia classe de serviço.
                using (JornalDados jornalDados = new JornalDados(Database, ASSINATURA_JORNAL))
                {
                    retorno = jornalDados.SalvarJornalTabelaAuxiliar(jornal);
                }
                using (DocumentoDados doc = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    // Atualiza pendencia documento
                    doc.AtualizarPendenciaDocumento(true, false, jornal.Documento.NumeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return retorno;
        }

        /// <summary>
        /// Método responsável por recuperar um Jornal através dos parâmetros
        /// </summary>
        /// <param name="codigoJornal">[int] Parâmetro dos Jornals</param>
        /// <param name="nomeJornal">[string] Parâmetro do Jornals</param>
        /// <returns>[Jornal] Entidade de Jornals</returns>
        public Jornal Selecionar(int codigoJornal, string nomeJornal)
        {
            try
            {
                //Instancia classe de serviço.
                using (JornalDados jornalDados = new JornalDados(Database, ASSINATURA_JORNAL))
                {
                    return jornalDados.Selecionar(codigoJornal, nomeJornal);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método responsável por recuperar um Jornal através dos parâmetros
        /// </summary>
        /// <param name="codigoJornal">[int] Parâmetro dos Jornals</param>
        /// <param name="nomeJornal">[string] Parâmetro do Jornals</param>
        /// <returns>[Jornal] Entidade de Jornals</returns>
        public Jornal SelecionarTabelaAuxiliar(int codigoJornal, string nomeJornal)
        {
            try
            {
                //Instancia classe de serviço.
                using (JornalDados jornalDados = new JornalDados(Database, ASSINATURA_JORNAL))
                {
                    return jornalDados.SelecionarTabelaAuxiliar(codigoJornal, nomeJornal);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion JORNAL

        #region (Atribuir)

        /// <summary>
        /// Método para atribuir o nome do jornal
        /// </summary>
        /// <param name="nomeJornal">Nome do jornal</param>
        public void AtribuirNomeJornal(string nomeJornal)
        {
            _jornal.NomeJornal = nomeJornal;
        }

        /// <summary>
        /// Método para atribuir o numero sequencial do documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            _jornal.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
            // Both copies of the document number are kept in step. Selecionar and Salvar read
            // _jornal.Documento, while ValidarNomeJornal and ListarDominios read the base
            // Documento.
            Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
        }

        /// <summary>
        /// Método para atribuir o numero sequencial do jornal
        /// </summary>
        /// <param name="numeroSequencialJornal">Número sequencial do jornal</param>
        public void AtribuirNumeroSequencialJornal(int numeroSequencialJornal)
        {
            _jornal.NumeroSequencialJornal = numeroSequencialJornal;
        }

        /// <summary>
        /// Método para atribuir o código do jornal
        /// </summary>
        /// <param name="codigoJornal">Código do jornal</param>
        public void AtribuirCodigoJornal(int codigoJornal)
        {
            _jornal.CodigoJornal = codigoJornal;
        }

        /// <summary>
        /// Atribui o objeto Jornal
        /// </summary>
        /// <param name="jornal">Parâmetro Jornal</param>
        public void AtribuirJornal(Jornal jornal)
        {
            _jornal = new Jornal();
            // Keeps the caller's object by reference. Later changes made by Salvar, such as the
            // resolved code and name, are visible to the caller.
            _jornal = jornal;
        }

        /// <summary>
        /// Atribui o indicador se o jornal utiliza tabela auxiliar
        /// </summary>
        /// <param name="indicadorUtilizaTabelaAuxiliarJornal">Indica se utiliza tabela auxiliar - Jornal</param>
        public void AtribuirIndicadorUtilizaTabelaAuxiliarJornal(bool indicadorUtilizaTabelaAuxiliarJornal)
        {
            _jornal.IndicadorUtilizacaoTabelaAuxiliarJornal = indicadorUtilizaTabelaAuxiliarJornal;
        }

        /// <summary>
        /// Método responsável por atribuir o código do estado
        /// </summary>
        /// <param name="codigoUnidadeFederativa">[int] Parâmetro do código do estado</param>
        public void AtribuirCodigoUnidadeFederativa(int codigoUnidadeFederativa)
        {
            _jornal.Estado.CodigoEstado = codigoUnidadeFederativa;
        }

        /// <summary>
        /// Método responsável por atribuir o sigla do estado
        /// </summary>        
        /// <param name="siglaUnidadeFederativa">[string] Parâmetro da sigla da unidade federativa</param>
        public void AtribuirSiglaUnidadeFederativa(string siglaUnidadeFederativa)
        {
            _jornal.Estado.SiglaEstado = siglaUnidadeFederativa;
        }

        /// <summary>
        /// Método responsável por atribuir o indicador de utilização da tabela auxiliar
        /// </summary>
        /// <param name="indicadorUtilizaTabelaAuxiliar">[bool] Parâmetro indica utilização de tabela auxilar</param>
        public void AtribuirIndicadorUtilizaTabelaAuxiliarUf(bool indicadorUtilizaTabelaAuxiliar)
        {
            _jornal.Estado.IndicadorUtilizacaoTabelaAuxiliar = indicadorUtilizaTabelaAuxiliar;
        }

        /// <summary>
        /// Método responsável por atribuir o tipo de ação realizada.
        /// </summary>
        /// <param name="tipoAcaoRealizada">Tipo de ação realizada</param>
        public void AtribuirTipoAcaoRealizada(TipoAcaoRealizada tipoAcaoRealizada)
        {
            _jornal.TipoAcaoRealizada = tipoAcaoRealizada;
        }

        /// <summary>
        /// Método responsável por retornar o jornal atribuído
        /// </summary>
        /// <returns>Jornal atribuído</returns>
        public Jornal RetornarListaJornal()
        {
            return _jornal;
        }

        /// <summary>
        /// Método auxiliar responsável por listar os JornalS
        /// </summary>
        /// <param name="NumeroSequencialDocumento">Parâmetros a serem utilizados para recuperar a entidade</param>
        /// <returns>Retorna uma entidade com a determinada pesquisa</returns>
        public List<Jornal> Listar(long NumeroSequencialDocumento)
        {
            List<Jornal> retorno = new List<Jornal>();
            DominioNegocios dominioNegocios = new DominioNegocios();
            // Each document is tied to its own version of the newspaper domain. Listing uses that
            // version so that codes resolve against the list the document was filled with.
            Int16 numeroVersaoDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(NumeroSequencialDocumento, (int)TipoDominio.DominioPrincipalJornal).NumeroVersaoDominio.ToString());
            using (JornalDados jornalDados = new JornalDados(Database, ASSINATURA_JORNAL))
            {
                retorno = jornalDados.Listar(NumeroSequencialDocumento, numeroVersaoDominio);
                EstadoNegocios estadoNegocios = null;
                Estado estado = null;
                DetalheDominio detalheDominio = null;
                foreach (Jornal j in retorno)
                {
                    estadoNegocios = new EstadoNegocios();
                    // The state abbreviation comes from the domain for official states and from
                    // the auxiliary table otherwise. When neither lookup finds it, SiglaEstado is
                    // left as the data layer returned it.
                    if (!j.Estado.IndicadorUtilizacaoTabelaAuxiliar)
                    {
                        detalheDominio = new DetalheDominio();
                        detalheDominio = estadoNegocios.SelecionarTabelaDominio(j.Estado.CodigoEstado);
                        if (detalheDominio != null)
                        {
                            j.Estado.SiglaEstado = detalheDominio.SiglaOpcaoDominio;
                        }
                    }
                    else
                    {
                        estado = new Estado();
                        estado = estadoNegocios.SelecionarTabelaAuxiliar(j.Estado.CodigoEstado, string.Empty);
                        if (estado != null)
                        {
                            j.Estado.SiglaEstado = estado.SiglaEstado;
                        }
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// Método auxiliar responsável por listar os jornais
        /// </summary>
        /// <param name="codigoJornal">Parâmetro a ser utilizado para efetuar a pesquisa</param>
        /// <returns>Retorna lista de itens</returns>
        public List<Jornal> Listar(int codigoJornal)
        {
            using (JornalDados jornalDados = new JornalDados(Database, ASSINATURA_JORNAL))
            {
                return jornalDados.Listar(codigoJornal);
            }
        }
        #endregion (Atribuir)

        #region(Exportar)

        /// <summary>
        /// Método responsável por exportar xml
        /// </summary>
        /// <param name="caminhoArquivo">Diretório onde o arquivo XML será gravado</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // caminhoArquivo is expected to be a folder without a trailing separator; the fixed
            // file name is appended with a backslash.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            if (_jornal != null)
            {
                //Utilizar função de serialização genérica para escrever o arquivo XML.
                Serializador.SerializarXml(_jornal, caminhoArquivo);
            }
        }
        #endregion(Exportar)

        #region (Importar)

        /// <summary>
        /// Função genérica de importação do XML para o tipo de informação Jornal (Biblioteca)
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do diretório do arquivo XML que será utilizado para preencher os campos.</param>
        /// <param name="parametros">Um valor que representa o Número Sequencial do Documento</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // Any path containing ".xml" is taken as the file itself. Any other path is taken as a
            // folder, and the fixed file name is appended.
            if (!caminhoArquivo.Contains(".xml")) caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            // parametros[0] is required and must parse as an int in Idioma.Cultura. A missing
            // value or one that does not parse throws before the file is read.
            int NumeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);
            Jornal jornal = null;

            try
            {
                //Utilizar função de desserialização genérica para recuperar o objeto do tipo Jornal
                jornal = Serializador.DeserializarXml<Jornal>(caminhoArquivo);

                if (jornal != null)
                {
                    AtribuirJornal(jornal);
                    // The document number given by the caller replaces whatever the file held, so
                    // the import is saved against the current document.
                    AtribuirNumeroSequencialDocumento(NumeroSequencialDocumento);

                    //Utilizar o método salvar da classe para interagir com o banco.
                    Salvar();
                }
                else
                {
                    //Levantar exceção de registro vazio
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception)
            {
                throw;
            }
            
            // The import only writes to the database, so the return value is always null.
            return null;
        }

        /// <summary>
        /// Função genérica de importação do XML para o tipo de informação Jornal (Torvazo SubQuadro)
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do diretório do arquivo XML que será utilizado para preencher os campos.</param>
        /// <param name="numeroSequencialDocto">Um valor que representa o Número Sequencial do Documento</param>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        { 
            //Excluir Jornal vinculado ao numero sequencial do documento passado como parametro.
            using (JornalDados JornalDados = new JornalDados(Database, ASSINATURA_JORNAL)) 
            {
                // Every newspaper of the document is removed first, so the import replaces the
                // document's list instead of adding to it.
                JornalDados.Excluir(numeroSequencialDocto);
            }

            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        /// <summary>
        /// Função genérica de importação do XML para o tipo de informação Jornal (DP+ DFP)
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do diretório do arquivo XML que será utilizado para preencher os campos.</param>
        /// <param name="FormularioAbrir">IFormulario do Form a Abrir.</param>
        /// <param name="numeroSequencialDocto">Um valor que representa o Número Sequencial do Documento</param>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion (Importar)

        #region Verificar Erros
        /// <summary>
        /// Método responsável por verificar erros
        /// </summary>
        /// <returns>Retorna uma lista de validador</returns>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> validadorLista = new List<Validador>();
            Validador validador = null;

            try
            {
                #region Verificação de pelo menos um jornal preenchido
                // Rule: a document needs at least one saved newspaper. The exception is caught
                // below and becomes a validation entry rather than reaching the caller.
                if (!(Listar(_jornal.Documento.NumeroSequencialDocumento).Count > 0))
                {
                    throw new ValorInvalidoExcecao("JORNAL_NENHUM_CADASTRADO");
                }
                #endregion

            }
            catch (TamanhoInvalidoExcecao ex) // Erro
            {
                validador = new Validador();
                validador.TipoExcecao = TipodeExcecao.Erro;
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Jornal";
                validadorLista.Add(validador);
            }
            catch (ValorInvalidoExcecao ex) // Erro
            {
                validador = new Validador();
                validador.TipoExcecao = TipodeExcecao.Erro;
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Jornal";
                validadorLista.Add(validador);
            }

            try
            {
                // Each value is passed back through its setter inside its own try block. Any
                // exception becomes an error entry with origin "Jornal", and the remaining checks
                // still run.
                AtribuirNumeroSequencialDocumento(_jornal.Documento.NumeroSequencialDocumento);
            }
            catch (TamanhoInvalidoExcecao ex) // Erro
            {
                validador = new Validador();
                validador.TipoExcecao = TipodeExcecao.Erro;
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Jornal";
                validadorLista.Add(validador);
            }
            catch (ValorInvalidoExcecao ex) // Erro
            {
                validador = new Validador();
                validador.TipoExcecao = TipodeExcecao.Erro;
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Jornal";
                validadorLista.Add(validador);
            }
            catch (Exception ex) // Erro
            {
                validador = new Validador();
                validador.TipoExcecao = TipodeExcecao.Erro;
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Jornal";
                validadorLista.Add(validador);
            }

            try
            {
                AtribuirCodigoJornal(_jornal.CodigoJornal);
            }
            catch (TamanhoInvalidoExcecao ex) // Erro
            {
                validador = new Validador();
                validador.TipoExcecao = TipodeExcecao.Erro;
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Jornal";
                validadorLista.Add(validador);
            }
            catch (ValorInvalidoExcecao ex) // Erro
            {
                validador = new Validador();
                validador.TipoExcecao = TipodeExcecao.Erro;
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Jornal";
                validadorLista.Add(validador);
            }
            catch (Exception ex) // Erro
            {
                validador = new Validador();
                validador.TipoExcecao = TipodeExcecao.Erro;
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Jornal";
                validadorLista.Add(validador);
            }

            try
            {
                AtribuirIndicadorUtilizaTabelaAuxiliarJornal(_jornal.IndicadorUtilizacaoTabelaAuxiliarJornal);
            }
            catch (TamanhoInvalidoExcecao ex) // Erro
            {
                validador = new Validador();
                validador.TipoExcecao = TipodeExcecao.Erro;
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Jornal";
                validadorLista.Add(validador);
            }
            catch (ValorInvalidoExcecao ex) // Erro
            {
                validador = new Validador();
                validador.TipoExcecao = TipodeExcecao.Erro;
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Jornal";
                validadorLista.Add(validador);
            }
            catch (Exception ex) // Erro
            {
                validador = new Validador();
                validador.TipoExcecao = TipodeExcecao.Erro;
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Jornal";
                validadorLista.Add(validador);
            }

            try
            {
                AtribuirCodigoUnidadeFederativa(_jornal.Estado.CodigoEstado);
            }
            catch (TamanhoInvalidoExcecao ex) // Erro
            {
                validador = new Validador();
                validador.TipoExcecao = TipodeExcecao.Erro;
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Jornal";
                validadorLista.Add(validador);
            }
            catch (ValorInvalidoExcecao ex) // Erro
            {
                validador = new Validador();
                validador.TipoExcecao = TipodeExcecao.Erro;
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Jornal";
                validadorLista.Add(validador);
            }
            catch (Exception ex) // Erro
            {
                validador = new Validador();
                validador.TipoExcecao = TipodeExcecao.Erro;
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Jornal";
                validadorLista.Add(validador);
            }

            try
            {
                AtribuirIndicadorUtilizaTabelaAuxiliarUf(_jornal.Estado.IndicadorUtilizacaoTabelaAuxiliar);
            }
            catch (TamanhoInvalidoExcecao ex) // Erro
            {
                validador = new Validador();
                validador.TipoExcecao = TipodeExcecao.Erro;
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Jornal";
                validadorLista.Add(validador);
            }
            catch (ValorInvalidoExcecao ex) // Erro
            {
                validador = new Validador();
                validador.TipoExcecao = TipodeExcecao.Erro;
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Jornal";
                validadorLista.Add(validador);
            }
            catch (Exception ex) // Erro
            {
                validador = new Validador();
                validador.TipoExcecao = TipodeExcecao.Erro;
                validador.MensagemExcecao = ex.Message;
                validador.OrigemExcecao = "Jornal";
                validadorLista.Add(validador);
            }

            return validadorLista;
        }
        #region Validar Nome Jornal
        /// <summary>
        /// Metodo responsável por consultar o nome do jornal 
        /// </summary>
        /// <param name="nomeJornal">Nome do jornal a ser consultado</param>
        /// <param name="inserirTabelaAuxiliar">Indica se o jornal não encontrado deve ser inserido na tabela auxiliar</param>
        /// <returns>Jornal encontrado ou criado</returns>
        public Jornal ValidarNomeJornal(string nomeJornal, bool inserirTabelaAuxiliar)
        {
            Jornal retorno = null;
            // Consultando versão dominio
            DominioNegocios DomNeg = new DominioNegocios();
            // The domain version is read from the base Documento number, so that number must be
            // set before validation.
            int NumeroVersaoCombo = Convert.ToInt16(DomNeg.RetornarDominioAtual(Documento.NumeroSequencialDocumento, (int)TipoDominio.DominioPrincipalJornal).NumeroVersaoDominio.ToString());
            // Consultando combo
            DominioNegocios domNeg = new DominioNegocios();
            // The domain search is by name, with option code 0 and the configured language. A null
            // result means the name is not official.
            DetalheDominio detalheDominio = domNeg.Selecionar(Idioma.IdiomaConfigurado, NumeroVersaoCombo.ToString(), TipoDominio.DominioPrincipalJornal, 0, nomeJornal, string.Empty);
            if (detalheDominio != null)
            {
                retorno = new Jornal();
                retorno.CodigoJornal = detalheDominio.Dominio.CodigoOpcao;
                retorno.NomeJornal = detalheDominio.DescricaoOpcaoDominio;
                retorno.IndicadorUtilizacaoTabelaAuxiliarJornal = false;
            }
            if (retorno == null)
            {
                retorno = SelecionarTabelaAuxiliar(0, nomeJornal);
                if (retorno == null)
                {
                    retorno = new Jornal();
                    retorno.NomeJornal = nomeJornal;
                    // A new name gets a code only when insertion is requested. Otherwise the
                    // returned entry has code 0 and is flagged auxiliary, which lets callers check
                    // a name without creating a row.
                    if (inserirTabelaAuxiliar) retorno.CodigoJornal = SalvarJornalTabelaAuxiliar(retorno);
                    retorno.IndicadorUtilizacaoTabelaAuxiliarJornal = true;
                }
            }

            return retorno;
        }
        #endregion
        #endregion

        #region Outros
        #region Lista Dominio
        /// <summary>
        /// Metodo responsável por listar "Jornais" do dominio
        /// </summary>
        /// <returns>Lista de itens do domínio</returns>
        private IList<DetalheDominio> ListaJornalDominio()
        {
            // Zero values mean no recursive domain and no option filter, so every newspaper in the
            // domain is returned.
            return ListarDominios(0, TipoDominio.DominioPrincipalJornal, TipoDominio.Nenhum, 0);
        }

        /// <summary>
        /// Método responsável por listar item do dominio
        /// </summary>
        /// <param name="versaoDominioRecursivo">Versão do domínio recursivo</param>
        /// <param name="tipoDominio">[TipoDominio] Tipo de Dominio a ser pesquisado</param>
        /// <param name="tipoDominioRecursivo">[TipoDominio] Tipo de Dominio a ser pesquisado</param>
        /// <param name="opcaoDominio">Código do tipo a ser pesquisado</param>
        /// <returns>Lista de itens do domínio</returns>
        private IList<DetalheDominio> ListarDominios(Int16 versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, Int16 opcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            Int16 idversaoDominio = 0;
            // A document with number 0 has no stored domain version yet, so version 1 is used.
            if (Documento.NumeroSequencialDocumento == 0)
            {
                idversaoDominio = 1;
            }
            else
            {
                idversaoDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(Documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            }
            IList<DetalheDominio> dominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, idversaoDominio, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
            return dominios;
        }
        #endregion

        #region ListarJornal
        /// <summary>
        /// Método responsável por listar os jornais
        /// </summary>
        /// <returns>Lista de jornais da tabela auxiliar</returns>
        private IList<Jornal> ListarJornalOutros()
        {
            try
            {
                //Instancia classe de serviço.
                using (JornalDados JornalDados = new JornalDados(Database, ASSINATURA_JORNAL))
                {
                    return JornalDados.ListarJornaisOutros();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Comparação de jornais para ordenação
        /// </summary>
        /// <param name="jornal1">Primeiro jornal</param>
        /// <param name="jornal2">Segundo jornal</param>
        /// <returns>Resultado da comparação dos nomes</returns>
        static int Compare(Jornal jornal1, Jornal jornal2)
        {
            // Comparison ignores case (true) and uses the current culture. For example, "diário"
            // and "Diário" compare equal. A null name sorts before any text.
            return string.Compare(jornal1.NomeJornal, jornal2.NomeJornal, true);
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                // IsDisposed is set before any cleanup, so a repeated Dispose call does nothing
                // here. The base class still runs each time.
                IsDisposed = true;
                if (disposing)
                {
                    _jornal = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
