/*
 * Manages person records of two kinds, individuals (CPF) and companies (CNPJ), in the business
 * layer. Each instance edits one current Pessoa through the Atribuir methods, which store a value
 * and then validate it, and reads it back through the Retornar methods. Lookups check this
 * instance's list of selected people first and then query PessoaDados, and they also feed a static
 * list that every instance shares. Saves search the database by identification, or by name when
 * the identification is empty, and then update the match or insert a new record. Set the type
 * before the identification, because the check depends on it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    public class PessoaNegocios : NegociosBase
    {
        /// <summary>
        /// Passed to every PessoaDados this class creates.
        /// </summary>
        private const string ASSINATURA_PESSOA = "BC077220-B8EB-42ff-B1A0-9AF82A12A7A8";
        /// <summary>
        /// The current entity that the Atribuir, Retornar and save methods work on. Selection
        /// methods replace it, and Dispose sets it to null.
        /// </summary>
        private Pessoa _pessoa = new Pessoa();
        /// <summary>
        /// Cache local to this instance for people already read or returned. Selection methods
        /// search it before querying the database.
        /// </summary>
        private List<Pessoa> _pessoasSelecionadas = new List<Pessoa>();
        /// <summary>
        /// Identifications marked by IncluirAlteracaoPessoa. Salvar() updates an existing record
        /// only when its identification is in this list.
        /// </summary>
        private List<string> _pessoasAlteracao = new List<string>();
        /// <summary>
        /// Static, so it is shared by every instance in the process. Pessoas() fills it only while
        /// it is empty, and Pessoas(TipoPessoa) replaces it.
        /// </summary>
        private static List<Pessoa> _pessoas = new List<Pessoa>();
        private bool _carregamentoInicial = false;
        private bool _houveAlteracao = false;

        #region Propriedades
        /// <summary>
        /// Plain flag for callers. Nothing in this class reads it.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
        }
        #endregion

        #region Construtores
        public PessoaNegocios()
        {            
        }

        public PessoaNegocios(TipoPessoa tipoPessoa)
        {
            // Starts the fresh entity with the given type, so a later identification is validated
            // as CPF or CNPJ without calling AtribuirTipo.
            _pessoa.TipoPessoa = tipoPessoa;
        }
        #endregion

        #region Atribuir Dados

        /// <summary>
        /// Atribui dados a um objeto Entidade Pessoa
        /// </summary>
        /// <param name="numeroPessoa">Número Pessoa</param>
        public void AtribuirNumeroPessoa(int numeroPessoa)
        {            
            // Stored with no validation. Any integer is accepted, including zero.
            _pessoa.NumeroPessoa = numeroPessoa;
        }

        public void AtribuirNomePessoa(string nomePessoa)
        {
            // The value is stored before validation, so it stays on the entity even when the
            // exception is thrown.
            _pessoa.NomePessoa = nomePessoa;

            // An empty or null name fails here first. Only a non-empty name reaches the
            // Funcoes.ValidarNomes rule.
            if (string.IsNullOrEmpty(nomePessoa))
            {
                throw new ValorInvalidoExcecao("NOME_RAZAO_SOCIAL_VAZIO");
            }

            if (!Funcoes.ValidarNomes(nomePessoa))
            {
                throw new ValorInvalidoExcecao("NOME_NECESSARIO_MAIS_UM_CARACTER_NAO_REPETIDOS");
            }
        }

        public void AtribuirCpfCnpj(string cpfCnpj)
        {
            // The raw value is stored, and only the trimmed copy is validated.
            _pessoa.IdentificacaoPessoa = cpfCnpj;

            // Only Fisica is checked as a CPF. Every other type, including Nenhum, is checked as a
            // CNPJ.
            if (_pessoa.TipoPessoa == TipoPessoa.Fisica)
            {
                if (!Funcoes.ValidarCpf(cpfCnpj.Trim()))
                {
                    throw new ValorInvalidoExcecao("CPF_INVALIDO");
                }
            }
            else
            {
                if (!Funcoes.ValidarCnpj(cpfCnpj.Trim()))
                {
                    throw new ValorInvalidoExcecao("CNPJ_INVALIDO");
                }
            }
        }

        public void AtribuirCpfCnpjPermiteVazio(string cpfCnpj)
        {
            // An empty value is allowed and is stored as empty without any check. Only a non-empty
            // value is validated.
            cpfCnpj = cpfCnpj.Trim();

            if (!String.IsNullOrEmpty(cpfCnpj))
            {
                // Rejects an all-zero number before the check-digit test. The value must be digits
                // only, because Convert.ToInt64 throws FormatException on dots, dashes or slashes,
                // and OverflowException beyond the Int64 range.
                if(Convert.ToInt64(cpfCnpj.Trim()) == 0)
                {
                    if (_pessoa.TipoPessoa == TipoPessoa.Fisica)
                    {
                        throw new ValorInvalidoExcecao("CPF_INVALIDO");
                    }
                    else
                    {
                        throw new ValorInvalidoExcecao("CNPJ_INVALIDO");
                    }
                }
                
            }

            // Stored only after the all-zero check passes, but before the CPF/CNPJ check. A value
            // that fails the check-digit test therefore stays on the entity.
            _pessoa.IdentificacaoPessoa = cpfCnpj;

            if (!String.IsNullOrEmpty(cpfCnpj))
            {
                if (_pessoa.TipoPessoa == TipoPessoa.Fisica)
                {
                    if (!Funcoes.ValidarCpf(cpfCnpj.Trim()))
                    {
                        throw new ValorInvalidoExcecao("CPF_INVALIDO");
                    }
                }
                else
                {
                    if (!Funcoes.ValidarCnpj(cpfCnpj.Trim()))
                    {
                        throw new ValorInvalidoExcecao("CNPJ_INVALIDO");
                    }
                }
            }
        }
        public void AtribuirTipo(TipoPessoa tipoPessoa)
        {
            // Nenhum is refused, so an entity edited through this method always has a concrete
            // type.
            if(tipoPessoa == TipoPessoa.Nenhum)
            {
                throw new ValorInvalidoExcecao("TIPO_PESSOA_INVALIDO");
            }
            // Changing the type clears the identification, because a CPF would not pass as a CNPJ
            // or the reverse. Setting the same type keeps the identification.
            if (tipoPessoa != _pessoa.TipoPessoa)
            {
                _pessoa.IdentificacaoPessoa = string.Empty;
                _pessoa.TipoPessoa = tipoPessoa;
            }
               
        }

        public void AtribuirEntidadePessoa(Pessoa pessoa)
        {
            // Keeps the reference to the given object, so later changes through this class are
            // visible to the caller's object.
            _pessoa = pessoa;
        }
        #endregion

        #region Carregar

        public void CarregarNovaEntidade()
        {
            // Discards the current entity. The caches are left as they are.
            _pessoa = new Pessoa();
        }

        public void CarregarNovaEntidade(TipoPessoa tipoPessoa)
        {
            _pessoa = new Pessoa();
            _pessoa.TipoPessoa = tipoPessoa;
        }

        #endregion

        #region Retornar

        public int RetornarNumeroPessoa()
        {
            return _pessoa.NumeroPessoa;
        }

        public string RetornarIdentificacaoPessoa()
        {
            return _pessoa.IdentificacaoPessoa;
        }

        public string RetornarNomePessoa()
        {
            return _pessoa.NomePessoa;
        }

        public TipoPessoa RetornarTipoPessoa()
        {
            return _pessoa.TipoPessoa;
        }

        #region RetornarPessoa

        public Pessoa RetornarPessoa()
        {
            // The comparison is exact, with no trimming or case change. It avoids adding the same
            // name/identification pair twice to the selected list.
            bool ret = _pessoasSelecionadas.Exists(p => p.NomePessoa == _pessoa.NomePessoa 
                                      && p.IdentificacaoPessoa == _pessoa.IdentificacaoPessoa);
            
            if (!ret)
            {
                _pessoasSelecionadas.Add(_pessoa);
                // The shared list gets the entity whenever the selected list lacks it, even if the
                // shared list already holds it.
                _pessoas.Add(_pessoa);
            }

            return _pessoa;
        }

        #endregion

        #region VerificarPessoa

        /// <summary>
        /// Returns true only when some cached person has the same identification but a different
        /// name. An exact name and identification match in either list returns false, and so does
        /// an empty identification. For example, current "123"/"Ana" against a cached "123"/"Bia"
        /// returns true.
        /// </summary>
        public bool VerificarPessoa()
        {
            bool ret = false;
            Pessoa pessoaEncontrada;

            // The IsNullOrEmpty test is on the current entity's identification, so an empty
            // identification matches nothing in any of these searches.
            pessoaEncontrada = _pessoas.Find(p => (!String.IsNullOrEmpty(_pessoa.IdentificacaoPessoa.Trim())) && p.IdentificacaoPessoa.Trim() == _pessoa.IdentificacaoPessoa.Trim() 
                                                                     && p.NomePessoa.Trim() == _pessoa.NomePessoa.Trim());            
            
            if (pessoaEncontrada == null)
            {
                pessoaEncontrada = _pessoasSelecionadas.Find(p => (!String.IsNullOrEmpty(_pessoa.IdentificacaoPessoa.Trim())) && p.IdentificacaoPessoa.Trim() == _pessoa.IdentificacaoPessoa.Trim()
                                                                             && p.NomePessoa.Trim() == _pessoa.NomePessoa.Trim());

                if (pessoaEncontrada != null)
                {
                    return false;
                }
            } 
            else 
            {
                // An exact match in the shared list means the person is already known under this
                // name, so no name conflict is reported.
                return false;
            }
            
            // Searches the shared list first, then the selected list, for the same identification
            // under a different name.
            ret = _pessoas.Exists(p => (!String.IsNullOrEmpty(_pessoa.IdentificacaoPessoa.Trim())) && p.IdentificacaoPessoa.Trim() == _pessoa.IdentificacaoPessoa.Trim()
                                                                     && p.NomePessoa.Trim() != _pessoa.NomePessoa.Trim());
            if (!ret)
            {
                ret = _pessoasSelecionadas.Exists(p => (!String.IsNullOrEmpty(_pessoa.IdentificacaoPessoa.Trim())) && p.IdentificacaoPessoa.Trim() == _pessoa.IdentificacaoPessoa.Trim()
                                                                             && p.NomePessoa.Trim() != _pessoa.NomePessoa.Trim());
            }


            return ret;
        }

        #endregion
        
        #region IncluirAlteracaoPessoa

        public void IncluirAlteracaoPessoa()
        {
            // The identification is stored untrimmed, while Salvar() looks it up trimmed. Both
            // must agree for the update to happen.
            if (!_pessoasAlteracao.Contains(_pessoa.IdentificacaoPessoa))
            {
                _pessoasAlteracao.Add(_pessoa.IdentificacaoPessoa);
            }
        }

        #endregion

        public IList<Pessoa> Pessoas()
        {
            // Queries only while the shared list is empty. The first instance to call loads the
            // list for all, and an empty result makes the next call query again.
            if (_pessoas.Count < 1)
            {
                using (PessoaDados pessoaDados = new PessoaDados(Database, ASSINATURA_PESSOA))
                {
                    IList<Pessoa> temp = pessoaDados.Listar();
                    if (temp != null)
                    {
                        _pessoas.AddRange(temp);
                    }
                }
            }
            return _pessoas;
        }
        public IList<Pessoa> Pessoas(TipoPessoa tipoPessoa)
        {
            using (PessoaDados dados = new PessoaDados(Database, ASSINATURA_PESSOA))
            {
                 // Replaces the shared list instead of clearing it. Afterwards it holds only
                 // people of the requested type, and Pessoas() will not reload while that list is
                 // non-empty.
                 _pessoas =  new List<Pessoa>();
                 IList<Pessoa> temp = null;
                // Nenhum means no filter, so every person is listed.
                if (tipoPessoa == TipoPessoa.Nenhum)
                {
                    temp = dados.Listar();
                }
                else
                {
                    temp = dados.Listar(tipoPessoa);                    
                }
                if (temp != null)
                {
                    _pessoas.AddRange(temp);
                }
            }
            return _pessoas;
        }



        #region BuscarPessoa

        

        public Pessoa BuscarPessoa(int numeroPessoa)
        {
            // The current entity is replaced by the cache result. When nothing matches it becomes
            // null until the database answer or a blank Pessoa takes its place.
            _pessoa = _pessoasSelecionadas.Find(p => p.NumeroPessoa == numeroPessoa);

            if (_pessoa == null)
            {
                using (PessoaDados pessoaDados = new PessoaDados(Database, ASSINATURA_PESSOA))
                {
                    _pessoa = pessoaDados.Selecionar(numeroPessoa);
                    if (_pessoa != null)
                    {
                        // Unlike SelecionarPessoa(int), a person found here is cached only in this
                        // instance and is not added to the shared list.
                        _pessoasSelecionadas.Add(_pessoa);
                    }
                    else
                    {
                        // A missing number gives a blank Pessoa rather than null, so callers must
                        // check NumeroPessoa.
                        _pessoa = new Pessoa();
                    }
                } 
            }

            return _pessoa;
        }

        #endregion

        #region SelecionarPessoa

        public Pessoa SelecionarPessoa(int numeroPessoa)
        {
            _pessoa = _pessoasSelecionadas.Find(p => p.NumeroPessoa == numeroPessoa);
            
            if (_pessoa == null)
            {
                using (PessoaDados pessoaDados = new PessoaDados(Database, ASSINATURA_PESSOA))
                {
                    _pessoa = pessoaDados.Selecionar(numeroPessoa);
                    if (_pessoa != null)
                    {
                        _pessoasSelecionadas.Add(_pessoa);
                        // Adds the person to the shared list only when no entry has the same
                        // number, so repeated selections do not duplicate it there.
                        if (!_pessoas.Exists(member => member.NumeroPessoa == _pessoa.NumeroPessoa))
                        {
                            _pessoas.Add(_pessoa);
                        }
                    }
                    else
                    {
                        _pessoa = new Pessoa();
                    }
                }
            }
            return _pessoa;
        }

        public Pessoa SelecionarPessoa(string identificacao)
        {
            // Matches on trimmed identification only, whatever the name.
            Pessoa pessoaEncontrada = _pessoasSelecionadas.Find(p => p.IdentificacaoPessoa.Trim() == identificacao.Trim());

            if (pessoaEncontrada == null)
            {
                using (PessoaDados pessoaDados = new PessoaDados(Database, ASSINATURA_PESSOA))
                {
                    pessoaEncontrada = pessoaDados.Selecionar(identificacao);
                    if (pessoaEncontrada != null)
                    {
                        _pessoasSelecionadas.Add(pessoaEncontrada);
                        _pessoas.Add(pessoaEncontrada);
                    }
                    else
                    {
                        // When nothing is found, the current entity becomes a blank Pessoa and
                        // that is what the method returns.
                        _pessoa = new Pessoa();
                    }
                }
            }
            if(pessoaEncontrada!=null)
            {
                _pessoa = pessoaEncontrada;
            }
            return _pessoa;
        }

        #region Vigência

        public Pessoa SelecionarPessoa(string nome, string identificacao)
        {
            // The name comparison here ignores case and surrounding spaces, and the identification
            // comparison ignores surrounding spaces.
            Pessoa pessoaEncontrada = _pessoasSelecionadas.Find(p => p.IdentificacaoPessoa.Trim() == identificacao.Trim() && p.NomePessoa.Trim().ToUpper() == nome.Trim().ToUpper());

            // Makes sure the shared list is loaded before the database lookup below may add to it.
            if (_pessoas.Count == 0) {
                Pessoas();
            }
				
			if (pessoaEncontrada == null)
            {
                using (PessoaDados pessoaDados = new PessoaDados(Database, ASSINATURA_PESSOA))
                {
                    pessoaEncontrada = pessoaDados.Selecionar(nome, identificacao);
                    if (pessoaEncontrada != null)
                    {
                        _pessoasSelecionadas.Add(pessoaEncontrada);

                        // When the current entity already has a name, that entity is added to the
                        // shared list rather than the record just found. The found record still
                        // becomes the current entity a few lines below.
                        if (_pessoa != null && !String.IsNullOrEmpty(_pessoa.NomePessoa))
                        {
                            _pessoas.Add(_pessoa);
                        }
                        else
                        {
                            _pessoas.Add(pessoaEncontrada);
                        }
                    }
                    else
                    {
                        // When no record exists, the current entity becomes a new unsaved Pessoa
                        // holding the given name and identification, with NumeroPessoa left unset.
                        _pessoa = new Pessoa();
                        _pessoa.NomePessoa = nome;
                        _pessoa.IdentificacaoPessoa = identificacao;
                    }
                }
            }
            if (pessoaEncontrada != null)
            {
                _pessoa = pessoaEncontrada;
            }
            return _pessoa;
        }

        #endregion

        #region Relatorio
        public IDataReader SelecionarRelatorio(int itemIdentificadorPessoa)
        {
            IDataReader idr = null;
            // The reader is returned after PessoaDados is disposed, and the caller is left to read
            // and close it.
            using (PessoaDados pessoaDados = new PessoaDados(Database, ASSINATURA_PESSOA))
            {
                idr = pessoaDados.SelecionarRelatorio(itemIdentificadorPessoa);
            }
            return idr;
        }
        #endregion


        #endregion

        #endregion
        #region Serializacao

        #region Exportar Pessoa para Xml

        public override void ExportarXml(string caminhoArquivo)
        {
            // Writes the current entity only, with none of the cached lists.
            Serializador.SerializarXml<Pessoa>(_pessoa, caminhoArquivo);
        }
        #endregion

        #region Importar Xml para Pessoa

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            Pessoa pessoa = null;

            try
            {
                pessoa = Serializador.DeserializarXml<Pessoa>(caminhoArquivo);
                if (pessoa != null)
                {
                    // The values are applied in this order, so the imported type is set before
                    // the identification is checked against it. Any validation
                    // failure is thrown to the caller. The method always returns null, and the
                    // imported data ends up in this instance's current entity.
                    AtribuirNumeroPessoa(pessoa.NumeroPessoa);
                    AtribuirNomePessoa(pessoa.NomePessoa);
                    AtribuirTipo(pessoa.TipoPessoa);
                    AtribuirCpfCnpj(pessoa.IdentificacaoPessoa);
                }
                return null;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Importar Xml para Quadro

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region Importar Xml para Quadro ITR  / DFP

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #endregion

        #region Acoes de banco de dados

        /// <summary>
        /// Salva uma entidade da classe pessoa no banco de dados
        /// </summary>
        /// <returns>Número de Pessoa</returns>
        public int Salvar()
        {
            // Only the name is checked before saving. The identification is not validated here.
            ValidarAcaoSalvar();

            int numeroPessoa = 0;
            try
            {
                using (PessoaDados dados = new PessoaDados(Database, ASSINATURA_PESSOA))
                {
                    Pessoa pessoa = null;
                    // With an identification, the lookup uses it alone. Without one, it uses the
                    // name together with the empty identification.
                    if (_pessoa.IdentificacaoPessoa.Trim().Length > 0)
                        pessoa = dados.Selecionar(_pessoa.IdentificacaoPessoa.Trim());
                    else
                        pessoa = dados.Selecionar(_pessoa.NomePessoa, _pessoa.IdentificacaoPessoa.Trim());
                    // Only a stored record with a positive number counts as existing.
                    if (pessoa != null && pessoa.NumeroPessoa > 0)
                    {
                        numeroPessoa = pessoa.NumeroPessoa;
                        // An existing record is rewritten only when IncluirAlteracaoPessoa marked
                        // this identification. Otherwise the stored number is returned and nothing
                        // is written.
                        if (_pessoasAlteracao.Contains(_pessoa.IdentificacaoPessoa.Trim()))
                        {
                            _pessoa.NumeroPessoa = numeroPessoa;
                            dados.Atualizar(_pessoa);
                        
                        }
                    }
                    else
                    {
                        // The entity joins the shared list before the insert, so it stays there
                        // even if dados.Salvar throws.
                        _pessoas.Add(_pessoa);
                        // The returned number comes from the insert. This method does not set it
                        // on the current entity.
                        numeroPessoa = dados.Salvar(_pessoa);
                    }
                } 

            }
            catch (Exception)
            {
                throw;
            }
            return numeroPessoa;
        }

        public Pessoa SalvarRetornarPessoa()
        {
            ValidarAcaoSalvar();

            int numeroPessoa = 0;
            Pessoa pessoaRetorno = new Pessoa();
            try
            {
                using (PessoaDados dados = new PessoaDados(Database, ASSINATURA_PESSOA))
                {
                    Pessoa pessoa = null;
                    if (_pessoa.IdentificacaoPessoa.Trim().Length > 0)
                        pessoa = dados.Selecionar(_pessoa.IdentificacaoPessoa.Trim());
                    else
                        pessoa = dados.Selecionar(_pessoa.NomePessoa, _pessoa.IdentificacaoPessoa.Trim());
                    // Unlike Salvar(), an existing record is always updated here, with no
                    // IncluirAlteracaoPessoa mark needed.
                    if (pessoa != null && pessoa.NumeroPessoa > 0)
                    {
                        numeroPessoa = pessoa.NumeroPessoa;
                        pessoaRetorno = pessoa;
                        _pessoa.NumeroPessoa = numeroPessoa;

                        // A stored field that is not blank overwrites the current one. For
                        // example, a stored Profissao of "Engenheiro" replaces whatever the
                        // current entity holds, while a stored "" keeps the current value. The
                        // same holds for DataNascimento, where MinValue means unset.
                        if (pessoa.DataNascimento != System.DateTime.MinValue) _pessoa.DataNascimento = pessoa.DataNascimento;
                        if (pessoa.ExperienciaProfissional != "") _pessoa.ExperienciaProfissional = pessoa.ExperienciaProfissional;
                        if (pessoa.Profissao != "") _pessoa.Profissao = pessoa.Profissao;
                        if (pessoa.ListaCondenacao.Count > 0) _pessoa.ListaCondenacao = pessoa.ListaCondenacao;

                        dados.Atualizar(_pessoa);

                        // The current entity, now carrying the stored number and merged fields, is
                        // returned instead of the record that was read.
                        pessoaRetorno = _pessoa;
                    }
                    else
                    {
                        _pessoas.Add(_pessoa);
                        numeroPessoa = dados.Salvar(_pessoa);
                        pessoaRetorno = _pessoa;
                        // pessoaRetorno is the current entity itself, so the new number also ends
                        // up on _pessoa.
                        pessoaRetorno.NumeroPessoa = numeroPessoa;

                    }
                }

            }
            catch (Exception)
            {
                throw;
            }
            return pessoaRetorno;
        }

        public int Salvar(Pessoa pessoa)
        {
            int numeroPessoa = 0;

            Pessoa pessoaResult = null;

            // Trims the caller's object in place before searching, so the name and identification
            // saved are the trimmed ones.
            ValidarAcaoSalvar(pessoa);

            try
            {
                using (PessoaDados dados = new PessoaDados(Database, ASSINATURA_PESSOA))
                {
                    if (pessoa.IdentificacaoPessoa.Trim().Length > 0)
                    {
                        pessoaResult = dados.Selecionar(pessoa.IdentificacaoPessoa.Trim());
                    }
                    else
                    {
                        pessoaResult = dados.Selecionar(pessoa.NomePessoa, pessoa.IdentificacaoPessoa.Trim());
                    }

                    if (pessoaResult != null && pessoaResult.NumeroPessoa > 0)
                    {
                        numeroPessoa = pessoaResult.NumeroPessoa;
                        // Writes the stored number onto the caller's object, so after an update
                        // the caller sees the number it was saved under.
                        pessoa.NumeroPessoa = numeroPessoa;
                        dados.Atualizar(pessoa);
                    }
                    else
                    {
                        numeroPessoa = dados.Salvar(pessoa);
                        // Added to the shared list only after the insert succeeds. The new number
                        // is returned but is not set on the object.
                        _pessoas.Add(pessoa);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return numeroPessoa;
        }

        public int SalvarPessoa(Pessoa pessoa)
        {
            // Does the same as Salvar(Pessoa), with its own local names.
            int Retorno = 0;

            Pessoa PessoaResult = null;

            ValidarAcaoSalvar(pessoa);

            try
            {
                using (PessoaDados dados = new PessoaDados(Database, ASSINATURA_PESSOA))
                {
                    if (pessoa.IdentificacaoPessoa.Trim().Length > 0)
                        PessoaResult = dados.Selecionar(pessoa.IdentificacaoPessoa.Trim());
                    else
                        PessoaResult = dados.Selecionar(pessoa.NomePessoa, pessoa.IdentificacaoPessoa);

                    if (PessoaResult != null && PessoaResult.NumeroPessoa > 0)
                    {
                        Retorno = PessoaResult.NumeroPessoa;
                        pessoa.NumeroPessoa = Retorno;
                        dados.Atualizar(pessoa);
                    }
                    else
                    {
                        Retorno = dados.Salvar(pessoa);
                        _pessoas.Add(pessoa);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return Retorno;
        }

        #endregion

        #region Método VerificarErros
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> erros = new List<Validador>();
            Validador erro = null;

            try
            {
                // Each check runs in its own try block, so one failure does not hide the others.
                // Every failure adds an Erro entry, and an empty list means no errors were found.
                AtribuirNumeroPessoa(_pessoa.NumeroPessoa);
            }
            catch (Exception ex)
            {
                erro = new Validador();
                erro.TipoExcecao = TipodeExcecao.Erro;
                erro.MensagemExcecao = ex.Message;
                erro.OrigemExcecao = "PessoaNegocios";
                erros.Add(erro);
            }

            try
            {
                // Each Atribuir call stores the value it is given, which is the entity's own
                // value, so running these checks leaves the data as it was.
                AtribuirNomePessoa(_pessoa.NomePessoa);
            }
            catch (Exception ex)
            {
                erro = new Validador();
                erro.TipoExcecao = TipodeExcecao.Erro;
                erro.MensagemExcecao = ex.Message;
                erro.OrigemExcecao = "PessoaNegocios";
                erros.Add(erro);
            }

            try
            {
                // Runs before the type check, so the CPF or CNPJ rule used here depends on the
                // type already stored. Nenhum is checked as a CNPJ.
                AtribuirCpfCnpj(_pessoa.IdentificacaoPessoa);
            }
            catch (Exception ex)
            {
                erro = new Validador();
                erro.TipoExcecao = TipodeExcecao.Erro;
                erro.MensagemExcecao = ex.Message;
                erro.OrigemExcecao = "PessoaNegocios";
                erros.Add(erro);
            }

            try
            {
                // The stored type is passed back in, so it is never changed here. Only a Nenhum
                // type adds an error.
                AtribuirTipo(_pessoa.TipoPessoa);
            }
            catch (Exception ex)
            {
                erro = new Validador();
                erro.TipoExcecao = TipodeExcecao.Erro;
                erro.MensagemExcecao = ex.Message;
                erro.OrigemExcecao = "PessoaNegocios";
                erros.Add(erro);
            }

            return erros;
        }
        #endregion

        #region Metodo Dispose
        protected override void Dispose(bool disposing)
        {
            // IsDisposed guards against a second pass. The base Dispose is still called every
            // time.
            if (!IsDisposed)
            {
                IsDisposed = true;

                if (disposing)
                {
                    // Drops only the current entity. The instance lists are kept, and the shared
                    // static list stays for every other instance.
                    _pessoa = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Métodos Auxiliares

        #region Validar Ação Salvar

        private bool ValidarAcaoSalvar()
        {
            // Only the name rule is applied. Either this returns true or it throws, so its result
            // never needs checking.
            if (!Funcoes.ValidarNomes(_pessoa.NomePessoa))
            {
                throw new ValorInvalidoExcecao("NOME_NECESSARIO_MAIS_UM_CARACTER_NAO_REPETIDOS");
            }

            return true;
        }

        private bool ValidarAcaoSalvar(Pessoa pessoa)
        {
            // A null argument is reported with the IDENTIFICACAO_VAZIO code.
            if (pessoa == null)
            {
                throw new ValorInvalidoExcecao("IDENTIFICACAO_VAZIO");
            }

            // Trimming happens on the caller's object itself, so the change outlives the save even
            // when the name check throws.
            pessoa.NomePessoa = pessoa.NomePessoa.Trim();
            pessoa.IdentificacaoPessoa = pessoa.IdentificacaoPessoa.Trim();
            
     
            if (!Funcoes.ValidarNomes(pessoa.NomePessoa))
            {
                throw new ValorInvalidoExcecao("NOME_NECESSARIO_MAIS_UM_CARACTER_NAO_REPETIDOS");
            }

            return true;
        }
        #endregion

        #endregion

    }
}
