/*
 * Holds one CompanhiaAberta entity in memory and connects callers to the data-access classes for
 * companies, Norrovio registrations and domain lists. Callers fill the entity through the Atribuir
 * methods. Each one stores its value and raises a change flag unless an initial load is in
 * progress. Most of them also reject zero or empty required values unless an import is in
 * progress, and the Retornar methods read the values back. Salvar checks required fields and
 * duplicate Norrovio codes, then either updates the existing registration, company and dependent
 * documents, or inserts a new registration and gives its sequence number to the company row. XML
 * export and import move a single entity to and from a fixed file name, and
 * AtualizarListaCompanhiaAberta runs the same insert-or-update path over a batch without the
 * required-field check.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    public class CompanhiaAbertaNegocios : NegociosBase
    {
    	private const string NOME_ARQUIVO_XML = "CompanhiaAberta.xml";
    	/// <summary>
    	/// Each ASSINATURA constant is passed as the second argument when its matching data-access
    	/// object is created; the literal in SelecionarCompanhia(string) has the same text as
    	/// ASSINATURA_COMPANHIA_ABERTA.
    	/// </summary>
    	private const string ASSINATURA_COMPANHIA_ABERTA = "37FE3A2A-56CB-4b8c-B659-4B6C7BEEA1E4";

    	private const string ASSINATURA_DETALHE_DOMINIO = "970DA65E-865A-4c11-8D25-A4FAAE5AC2F5";

    	private const string ASSINATURA_REGISTRO_NORROVIO = "BAF4D287-3702-4fcf-BA97-E738C499FA51";

    	private const string ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";

    	/// <summary>
    	/// While true, the Atribuir methods store values without setting _houveAlteracao, so
    	/// loading stored data into the entity does not count as an edit. Callers set it through
    	/// CarregamentoInicial and must clear it again for change tracking to resume.
    	/// </summary>
    	private bool _carregamentoInicial = false;
        /// <summary>
        /// The entity that every Atribuir and Retornar method works on. The loading constructor,
        /// AtribuirCompanhiaAbertaParaImportacao and AtribuirEntidadeCompanhiaAberta replace it
        /// wholesale, and Dispose sets it to null.
        /// </summary>
        private Entidades.CompanhiaAberta _companhiaAberta;
        /// <summary>
        /// While true, the category, both status, company type, control kind and sector setters
        /// accept 0 instead of throwing; AtribuirCodigoTipoParticipante rejects 0 regardless.
        /// </summary>
        private bool _importacaoEmAndamento = false;
        /// <summary>
        /// Set by an Atribuir method whose value differs from the stored one while no initial load
        /// is in progress; only a Salvar that finishes without an exception clears it.
        /// AtribuirCompanhiaAbertaParaImportacao and AtribuirEntidadeCompanhiaAberta leave it
        /// untouched.
        /// </summary>
        private bool _houveAlteracao = false;
        
        public bool CarregamentoInicial
        {
            get
            {
                return _carregamentoInicial;
            }
            set
            {
                _carregamentoInicial = value;
            }
        }

        public bool ImportacaoEmAndamento
        {
            get
            {
                return _importacaoEmAndamento;
            }
            set
            {
                _importacaoEmAndamento = value;
            }
        }

        #region " Construtores "

        //GED094 : Criado os construtores da classe passando o CompanhiaAbertaDados como database

        public CompanhiaAbertaNegocios()
        {
            _companhiaAberta = new Entidades.CompanhiaAberta();
        }

        /// <summary>
        /// Loads the stored company with this sequence number. When none is found, an empty entity
        /// is used instead, so the Retornar methods can be called right after construction without
        /// a null check.
        /// </summary>
        public CompanhiaAbertaNegocios(int numeroSequencialRegistroNorrovio)
        {
            using (CompanhiaAbertaDados acesso = new CompanhiaAbertaDados(Database, ASSINATURA_COMPANHIA_ABERTA))
            {
                _companhiaAberta = acesso.Selecionar(numeroSequencialRegistroNorrovio);
            }

            if (_companhiaAberta == null)
            {
                _companhiaAberta = new Entidades.CompanhiaAberta();
            }
        }

        #endregion


        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
        }

        #region " Métodos Privados "

        /// <summary>
        /// Returns false when a required field is missing or the CNPJ is invalid. CodigoNorrovio
        /// and the company name are required for every participant type. The CNPJ is required, and
        /// must pass Funcoes.ValidarCnpj, only for the four listed types. Example: a
        /// CorretoraDistribuidora with an empty CNPJ fails the first test, while a type outside the
        /// four with an empty CNPJ skips both CNPJ tests and passes if code and name are filled.
        /// </summary>
        private bool ValidarAcaoSalvar()
        {
            if( string.IsNullOrEmpty(_companhiaAberta.CodigoNorrovio) ||
            	(string.IsNullOrEmpty(_companhiaAberta.NumeroCnpjCompanhiaAberta) &&
            	 ((_companhiaAberta.CodigoTipoParticipante == (int)TipoParticipante.CompanhiaAberta) ||
            	  (_companhiaAberta.CodigoTipoParticipante == (int)TipoParticipante.CompanhiaEstrangeira) ||
            	  (_companhiaAberta.CodigoTipoParticipante == (int)TipoParticipante.CorretoraDistribuidora) ||
            	  (_companhiaAberta.CodigoTipoParticipante == (int)TipoParticipante.AgenciadorProdutosMexicanos))) ||
                string.IsNullOrEmpty(_companhiaAberta.NomeRazaoSocialCompanhiaAberta)
            )
            {
            	return false;
            }
            
            // Reached only when the required fields are present; the CNPJ format matters only for
            // the same four participant types, so any other type passes whatever CNPJ text it
            // holds.
            if (            	
                (!Funcoes.ValidarCnpj(_companhiaAberta.NumeroCnpjCompanhiaAberta)) &&
            	 ((_companhiaAberta.CodigoTipoParticipante == (int) TipoParticipante.CompanhiaAberta) ||
            	  (_companhiaAberta.CodigoTipoParticipante == (int) TipoParticipante.CompanhiaEstrangeira) ||
            	  (_companhiaAberta.CodigoTipoParticipante == (int) TipoParticipante.CorretoraDistribuidora) ||
                  (_companhiaAberta.CodigoTipoParticipante == (int)TipoParticipante.AgenciadorProdutosMexicanos))
            )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Looks up one domain entry at the version that is current for
        /// Documento.NumeroSequencialDocumento, unlike ListarDominios, which uses the latest stored
        /// version of the type. The version is turned into text, parsed to short and turned back
        /// into text for the query, so a version outside the short range makes Convert.ToInt16
        /// throw OverflowException.
        /// </summary>
        private DetalheDominio SelecionarDominio(TipoDominio tipoDominio, int codigoOpcao)
        {
            DominioNegocios dominioNegocio = new DominioNegocios();
            short Versao = Convert.ToInt16(dominioNegocio.RetornarDominioAtual(Documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            DetalheDominio detalhe = new DetalheDominio();
            using (DetalheDominioDados detalheDominioDados = new DetalheDominioDados(Database, ASSINATURA_DETALHE_DOMINIO))
            {
            	detalhe = detalheDominioDados.Selecionar(Idioma.IdiomaConfigurado, Versao.ToString(), tipoDominio, codigoOpcao, string.Empty, string.Empty);                 
            }
            return detalhe;
        }

        /// <summary>
        /// Lists a domain type's entries for the configured language at the latest stored version
        /// of that type. SelecionarUltimaVersao must find a version; when it returns null, reading
        /// NumeroVersaoDominio throws NullReferenceException.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
        {
            VersaoDominio versaoDominio = null;
            using (VersaoDominioDados versaoDominioDados = new VersaoDominioDados(Database, ASSINATURA_VERSAO_DOMINIO))
            {
                versaoDominio = versaoDominioDados.SelecionarUltimaVersao(tipoDominio);
            }
            DominioNegocios dominioNegocio = new DominioNegocios();
            IList<DetalheDominio> dominios = dominioNegocio.ListarDominios(Idioma.IdiomaConfigurado, versaoDominio.NumeroVersaoDominio, 0, tipoDominio, TipoDominio.PlanoContabil, 0);

            return dominios;
        }

        /// <summary>
        /// Throws ValorInvalidoExcecao with the key TAMANHO_MINIMO_5_CARACTERES whenever
        /// Funcoes.ValidarNomes rejects the name; the rule itself is decided inside ValidarNomes.
        /// </summary>
        private void VerificarTamanhoNome(string nome)
        {
            if (!Funcoes.ValidarNomes(nome))
            {
                throw new ValorInvalidoExcecao("TAMANHO_MINIMO_5_CARACTERES");
            }
        }

        #endregion


        #region " Métodos Públicos "

        /// <summary>
        /// Flags a change first, then stores the value, and only then rejects 0. A call with 0
        /// therefore leaves 0 on the entity and may set _houveAlteracao before the exception. This
        /// check ignores _importacaoEmAndamento, so imported data must carry a participant type.
        /// </summary>
        public void AtribuirCodigoTipoParticipante(int codigoTipoParticipante)
        {
            if (_carregamentoInicial == false)
            {
                if (_companhiaAberta.CodigoTipoParticipante != codigoTipoParticipante)
                {
                    _houveAlteracao = true;
                }
            }

            _companhiaAberta.CodigoTipoParticipante = codigoTipoParticipante;

            if (codigoTipoParticipante == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }
        }

        /// <summary>
        /// The one setter with no validation: a null or empty code is stored, and ValidarAcaoSalvar
        /// rejects it later in Salvar. String equality treats null and empty as different values,
        /// so switching between them flags a change.
        /// </summary>
        public void AtribuirCodigoNorrovio(string codigoNorrovio)
        {
            if (_carregamentoInicial == false)
            {
                if (_companhiaAberta.CodigoNorrovio != codigoNorrovio)
                {
                    _houveAlteracao = true;
                }
            }

            _companhiaAberta.CodigoNorrovio = codigoNorrovio;
        }

        /// <summary>
        /// Validates before anything else, so a name rejected by VerificarTamanhoNome leaves both
        /// the entity and _houveAlteracao unchanged. The other setters store the value before
        /// throwing.
        /// </summary>
        public void AtribuirRazaoSocial(string razaoSocial)
        {
            VerificarTamanhoNome(razaoSocial);

            if (_carregamentoInicial == false)
            {
                if (_companhiaAberta.NomeRazaoSocialCompanhiaAberta != razaoSocial)
                {
                    _houveAlteracao = true;
                }
            }

            _companhiaAberta.NomeRazaoSocialCompanhiaAberta = razaoSocial;
        }

        /// <summary>
        /// Depends on the participant type already on the entity, so AtribuirCodigoTipoParticipante
        /// has to run first for this check to apply. Here only CompanhiaAberta and
        /// AgenciadorProdutosMexicanos reject an empty CNPJ. CompanhiaEstrangeira and
        /// CorretoraDistribuidora are held to it only by ValidarAcaoSalvar during Salvar, and the
        /// CNPJ format is not checked here.
        /// </summary>
        public void AtribuirCnpj(string cnpj)
        {
            if (_carregamentoInicial == false)
            {
                if (_companhiaAberta.NumeroCnpjCompanhiaAberta != cnpj)
                {
                    _houveAlteracao = true;
                }
            }

            _companhiaAberta.NumeroCnpjCompanhiaAberta = cnpj;
            
            if ((_companhiaAberta.CodigoTipoParticipante == (int) TipoParticipante.CompanhiaAberta) ||
                (_companhiaAberta.CodigoTipoParticipante == (int)TipoParticipante.AgenciadorProdutosMexicanos))
            {
                if (string.IsNullOrEmpty(_companhiaAberta.NumeroCnpjCompanhiaAberta))
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
        }

        /// <summary>
        /// Stores the category, then rejects 0 unless an import is in progress; going through the
        /// ImportacaoEmAndamento property reads the same field the sibling setters use directly.
        /// </summary>
        public void AtribuirCategoriaEmissor(int categoriaEmissor)
        {
            if (_carregamentoInicial == false)
            {
                if (_companhiaAberta.CodigoCategoriaEmissor != categoriaEmissor)
                {
                    _houveAlteracao = true;
                }
            }

            _companhiaAberta.CodigoCategoriaEmissor = categoriaEmissor;

            if (categoriaEmissor == 0)
            {
                if (ImportacaoEmAndamento == false)
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
        }

        /// <summary>
        /// Replaces the entity with the passed object and clears its sequence number, so a
        /// following Salvar takes the insert branch and gets a fresh number from
        /// regNorrovioDados.Salvar. The object is held by reference, so the caller's instance is
        /// changed too.
        /// </summary>
        public void AtribuirCompanhiaAbertaParaImportacao(CompanhiaAberta cia)
        {
            if (cia != null)
            {
                _companhiaAberta = cia;
                _companhiaAberta.NumeroSequencialRegistroNorrovio = 0;
            }
            else
            {
                throw new ValorInvalidoExcecao("EMPRESA_NAO_ENCONTRADA_OU_SITUACAO_DIFERENTE");
            }            
        }

        /// <summary>
        /// Shared pattern of the remaining setters: flag a change when not loading, store, then
        /// throw CAMPO_NAO_PREENCHIDO for 0 unless an import is in progress. Because the exception
        /// comes after the store, 0 stays on the entity.
        /// </summary>
        public void AtribuirSituacaoCompanhiaAberta(int situacaoCompanhiaAberta)
        {
            if (_carregamentoInicial == false)
            {
                if (_companhiaAberta.CodigoSituacaoCompanhiaAberta != situacaoCompanhiaAberta)
                {
                    _houveAlteracao = true;
                }
            }

            _companhiaAberta.CodigoSituacaoCompanhiaAberta = situacaoCompanhiaAberta;

            if (situacaoCompanhiaAberta == 0)
            {
                if (_importacaoEmAndamento == false)
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
        }

        /// <summary>
        /// Sets the registration status, which has its own field and its own domain list,
        /// ListarSituacaoRegistroNorrovio, apart from the company status.
        /// </summary>
        public void AtribuirSituacaoRegistroNorrovio(int situacaoRegistroNorrovio)
        {
            if (_carregamentoInicial == false)
            {
                if (_companhiaAberta.CodigoSituacaoRegistroNorrovio != situacaoRegistroNorrovio)
                {
                    _houveAlteracao = true;
                }
            }

            _companhiaAberta.CodigoSituacaoRegistroNorrovio = situacaoRegistroNorrovio;

            if (situacaoRegistroNorrovio == 0)
            {
                if (_importacaoEmAndamento == false)
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
        }

        public void AtribuirTipoEmpresa(int tipoEmpresa)
        {
            if (_carregamentoInicial == false)
            {
                if (_companhiaAberta.TipoEmpresa != tipoEmpresa)
                {
                    _houveAlteracao = true;
                }
            }

            _companhiaAberta.TipoEmpresa = tipoEmpresa;

            if (tipoEmpresa == 0)
            {
                if (_importacaoEmAndamento == false)
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
        }

        public void AtribuirEspecieControleAcionario(int codigoEspecieControleAcionario)
        {
            if (_carregamentoInicial == false)
            {
                if (_companhiaAberta.CodigoEspecieControleAcionario != codigoEspecieControleAcionario)
                {
                    _houveAlteracao = true;
                }
            }
            _companhiaAberta.CodigoEspecieControleAcionario = codigoEspecieControleAcionario;

            if (codigoEspecieControleAcionario == 0)
            {
                if (_importacaoEmAndamento == false)
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
        }

        public void AtribuirSetorAtividadeEmpresa(int codigoSetorAtividadeEmpresa)
        {
            if (_carregamentoInicial == false)
            {
                if (_companhiaAberta.CodigoSetorAtividadeEmpresa != codigoSetorAtividadeEmpresa)
                {
                    _houveAlteracao = true;
                }
            }
            _companhiaAberta.CodigoSetorAtividadeEmpresa = codigoSetorAtividadeEmpresa;

            if (codigoSetorAtividadeEmpresa == 0)
            {
                if (_importacaoEmAndamento == false)
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
        }

        /// <summary>
        /// The Retornar methods read straight from the held entity and throw NullReferenceException
        /// once Dispose has cleared it.
        /// </summary>
        public int RetornarTipoParticipante()
        {
            return _companhiaAberta.CodigoTipoParticipante;
        }

        public int RetornarNumeroSequencialRegistroNORROVIO()
        {
            return _companhiaAberta.NumeroSequencialRegistroNorrovio;
        }

        public string RetornarCodigoNorrovio()
        {
            return _companhiaAberta.CodigoNorrovio;
        }

        public string RetornarRazaoSocial()
        {
            return _companhiaAberta.NomeRazaoSocialCompanhiaAberta;
        }

        public string RetornarCnpj()
        {
            return _companhiaAberta.NumeroCnpjCompanhiaAberta;
        }

        public int RetornarCategoriaEmissor()
        {
            return _companhiaAberta.CodigoCategoriaEmissor;
        }

        public int RetornarSituacaoRegistroNorrovio()
        {
            return _companhiaAberta.CodigoSituacaoRegistroNorrovio;
        }

        public int RetornarSituacaoCompanhiaAberta()
        {
            return _companhiaAberta.CodigoSituacaoCompanhiaAberta;
        }

        public int RetornarTipoEmpresa()
        {
            return _companhiaAberta.TipoEmpresa;
        }

        public int RetornarEspecieControleAcionario()
        {
            return _companhiaAberta.CodigoEspecieControleAcionario;
        }

        public int RetornarSetorAtividadeEmpresa()
        {
            return _companhiaAberta.CodigoSetorAtividadeEmpresa;
        }

        /// <summary>
        /// Returns null when no company matches both participant type and code; Salvar and
        /// AtualizarListaCompanhiaAberta treat any non-null result as a duplicate. Each overload
        /// opens and disposes its own CompanhiaAbertaDados, so it can be called while Salvar's own
        /// data objects are open.
        /// </summary>
        public CompanhiaAberta SelecionarCompanhia(int codigoTipoParticipante, string codigoNorrovio)
        {
            CompanhiaAberta selecionada = null;
            using (CompanhiaAbertaDados acesso = new CompanhiaAbertaDados(Database, ASSINATURA_COMPANHIA_ABERTA))
            {
                selecionada = acesso.Selecionar(codigoTipoParticipante, codigoNorrovio);
            }
            return selecionada;
        }

        /// <summary>
        /// Returns null when no company has this number and leaves the held entity as it is, unlike
        /// the loading constructor, which puts an empty entity in its place.
        /// </summary>
        public CompanhiaAberta SelecionarCompanhia(int numeroSequencialRegistroNorrovio)
        {
            CompanhiaAberta selecionada = null;
            using (CompanhiaAbertaDados acesso = new CompanhiaAbertaDados(Database, ASSINATURA_COMPANHIA_ABERTA))
            {
                selecionada = acesso.Selecionar(numeroSequencialRegistroNorrovio);
            }
            return selecionada;
        }

        /// <summary>
        /// Deletes by sequence number only; the held entity and _houveAlteracao stay as they were,
        /// even when the deleted record is the one being edited.
        /// </summary>
        public void ExcluirCompanhia(int numeroSequencialRegistroNorrovio)
        {
            using (CompanhiaAbertaDados acesso = new CompanhiaAbertaDados(Database, ASSINATURA_COMPANHIA_ABERTA))
            {
                acesso.Excluir(numeroSequencialRegistroNorrovio);
            }
        }

        /// <summary>
        /// The empty list created first is replaced by whatever acesso.Listar returns.
        /// </summary>
        public List<CompanhiaAberta> ListarCompanhias()
        {
            List<CompanhiaAberta> lista = new List<CompanhiaAberta>();
            using (CompanhiaAbertaDados acesso = new CompanhiaAbertaDados(Database, ASSINATURA_COMPANHIA_ABERTA))
            {
                lista = acesso.Listar();
            }
            return lista;
        }

        /// <summary>
        /// Each of these methods returns the latest-version entries of one domain type through
        /// ListarDominios. ListarTipoSituacao and ListarSituacaoCompanhiaAberta read the same
        /// TipoSituacaoCompanhiaAberta domain.
        /// </summary>
        public IList<DetalheDominio> ListarTiposParticipante()
        {
            return ListarDominios(TipoDominio.TipoParticipante);
        }

        public IList<DetalheDominio> ListarTipoEmpresa()
        {
            return ListarDominios(TipoDominio.TipoEmpresa);
        }

        public IList<DetalheDominio> ListarTipoSituacao()
        {
            return ListarDominios(TipoDominio.TipoSituacaoCompanhiaAberta);
        }

        public IList<DetalheDominio> ListarNatureza()
        {
            return ListarDominios(TipoDominio.Natureza);
        }

        public IList<DetalheDominio> ListarAtividade()
        {
            return ListarDominios(TipoDominio.Atividade);
        }

        public IList<DetalheDominio> ListarSituacaoCompanhiaAberta()
        {
            return ListarDominios(TipoDominio.TipoSituacaoCompanhiaAberta);
        }

        public IList<DetalheDominio> ListarSituacaoRegistroNorrovio()
        {
            return ListarDominios(TipoDominio.TipoSituacaoRegistroNORROVIO);
        }

        public IList<DetalheDominio> ListarCategoriaEmissor()
        {
            return ListarDominios(TipoDominio.CategoriaEmissor);
        }


        #endregion


        #region " Implementações Abstratas "

        /// <summary>
        /// Writes the held entity to CompanhiaAberta.xml in the given folder, joined with a
        /// backslash, so a folder path already ending in one gives a doubled separator. When the
        /// entity is null, as after Dispose, nothing is written.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            //GED094 : Adicionado a constante NOME_ARQUIVO_XML para a exportação do xml
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            if (_companhiaAberta != null)
            {
                Serializador.SerializarXml<CompanhiaAberta>(_companhiaAberta, caminhoArquivo);
            }
        }

        /// <summary>
        /// Reads CompanhiaAberta.xml from the given folder and returns it without installing it;
        /// AtribuirCompanhiaAbertaParaImportacao is the method that makes it the held entity. A
        /// null result becomes ValorInvalidoExcecao with OBJETO_DESERIALIZADO_VAZIO, and
        /// deserialization errors propagate unchanged.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {          
                //GED094 : Adicionado a constante NOME_ARQUIVO_XML para a importação do xml
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
                CompanhiaAberta cia = null;
                try
                {
                    cia = Serializador.DeserializarXml<CompanhiaAberta>(caminhoArquivo);
                    if (cia != null)
                    {
                    }
                    else
                    {
                        throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                    }
                }
                catch (Exception e)
                {
                    throw;
                }
                return cia;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo,long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        
        /// <summary>
        /// Prefixes the argument with C:\Temp and adds no separator, so passing \lista.xml reads
        /// C:\Temp\lista.xml. The file must hold a list of entities, and a null result is returned
        /// as is.
        /// </summary>
        public List<CompanhiaAberta> DeserializarXML(string caminho)
        {
            caminho = "C:\\Temp" + caminho;
            List<CompanhiaAberta> responseFromServer = null;

            try
            {
                responseFromServer = Serializador.DeserializarXml<List<CompanhiaAberta>>(caminho);
            }
            catch (Exception e)
            {
                throw;
            }
            return responseFromServer;
        }

        /// <summary>
        /// Makes the given object the held entity by reference, so later Atribuir calls change the
        /// caller's instance; _houveAlteracao is not touched.
        /// </summary>
        public void AtribuirEntidadeCompanhiaAberta(CompanhiaAberta companhiaAberta)
        {
            _companhiaAberta = new CompanhiaAberta();

            _companhiaAberta = companhiaAberta;
        }

        /// <summary>
        /// Returns the registration's sequence number: the existing one on update, or the one made
        /// by regNorrovioDados.Salvar on insert. A failed validation throws ValorInvalidoExcecao,
        /// while duplicate codes throw a plain Exception carrying CODIGO_NORROVIO_JA_CADASTRADO, so
        /// callers have to handle both types.
        /// </summary>
        public int Salvar()
        {
            //GED094 : Foi adicionado um call a ValidarAcaoSalvar para validar se os campos obrigatorios foram preenchidos antes de salvar a empresa
            int codigoRetorno = 0;
            bool validacao = ValidarAcaoSalvar();
            if (validacao == false)
            {
                throw new ValorInvalidoExcecao("PREENCHA_CAMPOS_OBRIGATORIOS");
            }

            //GED094 : Foi adicionado o tratamento de exceção para sinalizar se ocorreu algum erro na camada de dados
            try
            {
                using (CompanhiaAbertaDados dados = new CompanhiaAbertaDados(Database, ASSINATURA_COMPANHIA_ABERTA))
                {
                    using (RegistroNorrovioDados regNorrovioDados = new RegistroNorrovioDados(Database, ASSINATURA_REGISTRO_NORROVIO))
                    {
                        // Every save marks the entity as an active company, whatever value the
                        // caller left there.
                        _companhiaAberta.IndicadorSociedadeAnonimaAtiva = true;

                        if (_companhiaAberta.NumeroSequencialRegistroNorrovio > 0)
                        {
                        	//GED094 : Atualiza os documentos que estavam com o codigo norrovio errado e que agora foram cadastrados com o codigo correto.
                        	CompanhiaAberta ciaAntiga = new CompanhiaAberta();
                        	// The stored copy is read before any update. Its old CodigoNorrovio is
                        	// still needed afterwards by AtualizarDocumentosIPE.
                        	ciaAntiga = SelecionarCompanhia(_companhiaAberta.NumeroSequencialRegistroNorrovio);
                        	
                        	// The duplicate check runs only when the code differs from the stored
                        	// one; with an unchanged code the lookup would find the company itself
                        	// and throw. A sequence number with no stored record leaves ciaAntiga
                        	// null, and this comparison then throws NullReferenceException.
                        	if(_companhiaAberta.CodigoNorrovio != ciaAntiga.CodigoNorrovio)
                        	{
	                        	CompanhiaAberta cia = new CompanhiaAberta();
	                        	cia = SelecionarCompanhia(_companhiaAberta.CodigoTipoParticipante, _companhiaAberta.CodigoNorrovio);
	                        	if(cia != null)
	                        	{
	                        		throw new Exception("CODIGO_NORROVIO_JA_CADASTRADO");
	                        	}
                        	}
							//GED094(Termino)
							
                            codigoRetorno = _companhiaAberta.NumeroSequencialRegistroNorrovio;
                            // Updates run in this order: registration, company, undelivered
                            // documents with the new data, then IPE documents moved from the old
                            // code to the new one. AtualizarDocumentosIPE is called even when both
                            // codes are equal.
                            regNorrovioDados.Atualizar(_companhiaAberta);
                            dados.Atualizar(_companhiaAberta);
                            dados.AtualizarDocumentosNaoEntregues(_companhiaAberta.NumeroSequencialRegistroNorrovio, _companhiaAberta);
                            dados.AtualizarDocumentosIPE(_companhiaAberta.CodigoNorrovio, ciaAntiga.CodigoNorrovio);
                        }
                        else
                        {
														// Rejects a code already used by a company of the
														// same participant type before the broader check
														// below.
														CompanhiaAberta cia = new CompanhiaAberta();
				                cia = SelecionarCompanhia(_companhiaAberta.CodigoTipoParticipante, _companhiaAberta.CodigoNorrovio);
				                if(cia != null)
				                {
				                  throw new Exception("CODIGO_NORROVIO_JA_CADASTRADO");
				                }
								
								// The code alone must not be registered either, under any participant type.
								cia = SelecionarCompanhia(_companhiaAberta.CodigoNorrovio);
				                if(cia != null)
				                {
				                  throw new Exception("CODIGO_NORROVIO_JA_CADASTRADO");
				                }
                            // regNorrovioDados.Salvar produces the sequence number. It must be stored
                            // on the entity before dados.Salvar so that the company row is written
                            // with that number.
                            codigoRetorno = regNorrovioDados.Salvar(_companhiaAberta);
                            _companhiaAberta.NumeroSequencialRegistroNorrovio = codigoRetorno;
                            dados.Salvar(_companhiaAberta);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw;
            }
			// Reached only when no exception occurred, so a failed save leaves the change flag
			// set.
			_houveAlteracao = false;
            return codigoRetorno;
        }

        public void AtualizarInformacoesOnline()
        {
            //Retirando leitura do web service e codificando no metodo de atualização da lista.
        }

        /// <summary>
        /// Saves each list item with the same insert-or-update choice as Salvar, but without
        /// ValidarAcaoSalvar and without the document updates. It uses AtualizarCompleto and
        /// SalvarCompleto, and on insert makes only the type-and-code duplicate check. It neither
        /// reads nor changes the held entity or _houveAlteracao. Items are changed in place, and
        /// the first exception ends the loop, so later items are not processed.
        /// </summary>
        public void AtualizarListaCompanhiaAberta(List<CompanhiaAberta>  companhiaAbertaLista)
        {
            //Método de atualização que apara e substitui as informações da lista recebida.
            foreach (CompanhiaAberta cia in companhiaAbertaLista)
            {
                int codigoRetorno = 0;
                try
                {
                    using (CompanhiaAbertaDados dados = new CompanhiaAbertaDados(Database, ASSINATURA_COMPANHIA_ABERTA))
                    {
                        using (RegistroNorrovioDados regNorrovioDados = new RegistroNorrovioDados(Database, ASSINATURA_REGISTRO_NORROVIO))
                        {
                            cia.IndicadorSociedadeAnonimaAtiva = true;

                            if (cia.NumeroSequencialRegistroNorrovio > 0)
                            {
                                //GED094 : Atualiza os documentos que estavam com o codigo norrovio errado e que agora foram cadastrados com o codigo correto.
                                CompanhiaAberta ciaAntiga = new CompanhiaAberta();
                                // A sequence number with no stored record leaves ciaAntiga null,
                                // and the comparison below then throws NullReferenceException.
                                ciaAntiga = SelecionarCompanhia(cia.NumeroSequencialRegistroNorrovio);

                                if (cia.CodigoNorrovio != ciaAntiga.CodigoNorrovio)
                                {
                                    CompanhiaAberta ciaProv = new CompanhiaAberta();
                                    ciaProv = SelecionarCompanhia(cia.CodigoTipoParticipante, cia.CodigoNorrovio);
                                    if (ciaProv != null)
                                    {
                                        throw new Exception("CODIGO_NORROVIO_JA_CADASTRADO");
                                    }
                                }
                                //GED094(Termino)

                                codigoRetorno = cia.NumeroSequencialRegistroNorrovio;
                                regNorrovioDados.Atualizar(cia);
                                dados.AtualizarCompleto(cia);
                            }
                            else
                            {
                                CompanhiaAberta ciaOp = new CompanhiaAberta();
                                ciaOp = SelecionarCompanhia(cia.CodigoTipoParticipante, cia.CodigoNorrovio);
                                if (ciaOp != null)
                                {
                                    throw new Exception("CODIGO_NORROVIO_JA_CADASTRADO");
                                }
                                codigoRetorno = regNorrovioDados.Salvar(cia);
                                // The new number is written into the list item before
                                // SalvarCompleto, so the company row carries it, as in Salvar.
                                cia.NumeroSequencialRegistroNorrovio = codigoRetorno;
                                dados.SalvarCompleto(cia);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Generates a code only when CodigoNorrovio is empty or "00000"; any other value is left
        /// unchanged. The two FormularioCadastro participant types always get an empty code instead
        /// of a generated one.
        /// </summary>
        public void MontarNovoCodigoNorrovio()
        {
            if (string.IsNullOrEmpty(_companhiaAberta.CodigoNorrovio) || _companhiaAberta.CodigoNorrovio == "00000")
            {
            	if(_companhiaAberta.CodigoTipoParticipante == (int)TipoParticipante.FormularioCadastroAgenteFiduciario ||
            	   _companhiaAberta.CodigoTipoParticipante == (int)TipoParticipante.FormularioCadastroAgenteFinanceiro)
            	{
            		_companhiaAberta.CodigoNorrovio = "";
            	}
            	else
            	{
	                int codNorrovioEmpresa = 0;
	
	                using (CompanhiaAbertaDados dados = new CompanhiaAbertaDados(Database, ASSINATURA_COMPANHIA_ABERTA))
	                {
	                    codNorrovioEmpresa = dados.SelecionarUltimoCodigoNorrovio();
	                    // Example: if SelecionarUltimoCodigoNorrovio returns 1234, the candidate
	                    // is 1235, tested as 001235; if ValidarDigitoCodigoNorrovio accepts that
	                    // text, the candidate moves on to 1236.
	                    codNorrovioEmpresa = codNorrovioEmpresa + 1;
	
	                    // A candidate that passes ValidarDigitoCodigoNorrovio is skipped.
	                    if (Funcoes.ValidarDigitoCodigoNorrovio(codNorrovioEmpresa.ToString().PadLeft(6, '0')))
	                    {
	                        codNorrovioEmpresa += 1;
	                    }
	
	                    bool CodNorrovioExistente = true;
	                    // The loop moves forward until SelecionarPorCodNORROVIO finds no record for the
	                    // padded candidate. After each step, the ValidarDigitoCodigoNorrovio skip is
	                    // applied again. Only one skip is applied per step, so the candidate after
	                    // a skipped value is not checked by ValidarDigitoCodigoNorrovio before being
	                    // tested for existence.
	                    while (CodNorrovioExistente)
	                    {
	                        if (dados.SelecionarPorCodNORROVIO(codNorrovioEmpresa.ToString().PadLeft(6, '0')) != null)
	                        {
	                            codNorrovioEmpresa += 1;
	
	                            if (Funcoes.ValidarDigitoCodigoNorrovio(codNorrovioEmpresa.ToString().PadLeft(6, '0')))
	                            {
	                                codNorrovioEmpresa += 1;
	                            }
	                        }
	                        else
	                            CodNorrovioExistente = false;
	                    }
	
	                    // Continuing the example: if 001236 already exists and 1237 is neither
	                    // skipped nor taken, the stored code is 001237. PadLeft never truncates,
	                    // so a number above 999999 keeps seven or more digits. Only the held
	                    // entity changes; the code reaches the database through a later Salvar.
	                    _companhiaAberta.CodigoNorrovio = codNorrovioEmpresa.ToString().PadLeft(6, '0');
	                }
            	}
            }
        }

        /// <summary>
        /// Finds a company by code alone, whatever its participant type; Salvar's insert branch
        /// relies on it to keep a code unique across types.
        /// </summary>
        public CompanhiaAberta SelecionarCompanhia(string codigoNorrovio)
        {
            using (CompanhiaAbertaDados dados = new CompanhiaAbertaDados(Database, "37FE3A2A-56CB-4b8c-B659-4B6C7BEEA1E4"))
            {
                return dados.SelecionarCompanhia(codigoNorrovio);
            }
        }

        /// <summary>
        /// Always returns an empty list; this entity's field checks happen in the Atribuir methods
        /// and in ValidarAcaoSalvar during Salvar.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            return new List<Validador>();
        }

        /// <summary>
        /// The IsDisposed guard lets the entity be released only once, though base.Dispose is still
        /// called every time. After disposal, the Retornar and Atribuir methods throw
        /// NullReferenceException and ExportarXml writes nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                IsDisposed = true;
                if (disposing)
                {
                    _companhiaAberta = null;
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
