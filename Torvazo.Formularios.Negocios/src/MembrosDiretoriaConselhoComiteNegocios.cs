/*
 * Business layer for one board, council or committee member of a document. Setters trim, check and
 * store each field on a held member, raising a change flag when a value differs. The save, list
 * and delete methods each open their own data-access object on the inherited Database and pass it
 * the ASSINATURA constant. A list save first deletes stored rows that are not in the incoming
 * list, then inserts or updates the rest. The XML methods write all listed members to a fixed file
 * name, or read them back and insert them under a given document sequence number.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    [Serializable()]
    public class MembrosDiretoriaConselhoComiteNegocios : NegociosBase
    {
        #region Constantes
        /// <summary>
        /// Passed to every MembrosDiretoriaConselhoComiteDados constructor in this class.
        /// </summary>
        const string ASSINATURA = "6EDB8234-D9D4-4c85-8116-04DB70412C39";
        /// <summary>
        /// Joined to a folder path by ExportarXml and ImportarXml when the caller gives only the
        /// folder.
        /// </summary>
        const string NOME_ARQUIVO_XML = "MembroComiteNegocios.xml";
        #endregion

        #region Variáveis

        /// <summary>
        /// Member being edited. The Atribuir and Retornar methods act on it, and CopiarMembro and
        /// ImportarXml replace it.
        /// </summary>
        MembrosDiretoriaConselhoComite _membro;

        /// <summary>
        /// Keeps the person's name and CPF separately from _membro.Pessoa; RetornarNomeMembro and
        /// RetornarCpfMembro read from here.
        /// </summary>
        private PessoaNegocios _pessoaNegocios;

        /// <summary>
        /// Set by an Atribuir method when its new value differs from the stored one; cleared by
        /// Salvar() and Salvar(List).
        /// </summary>
        private bool _houveAlteracao = false;
        public bool HouveAlteracao { get { return _houveAlteracao; } }

        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }
        private bool _carregamentoInicial = false;

        private bool _isHouveAlteracaoCampoChave = false;
        #endregion

        #region Construtores
        /// <summary>
        /// Starts an empty member with an empty Pessoa tied to the given document. The
        /// parameterless constructor leaves _membro and _pessoaNegocios null, so the Atribuir and
        /// Retornar methods need this one.
        /// </summary>
        public MembrosDiretoriaConselhoComiteNegocios(Documento documento)
        {
            _membro = new MembrosDiretoriaConselhoComite();
            _membro.Documento = documento;
            _membro.Pessoa = new Pessoa();
            _pessoaNegocios = new PessoaNegocios();
        }

        public MembrosDiretoriaConselhoComiteNegocios()
        {
        }
        #endregion

        #region Métodos

        public void AtribuirDocumento(Documento doc)
        {
            // A null document is ignored and the current one is kept.
            if (doc != null)
                _membro.Documento = doc;
        }
        public void AtribuirPessoa(Pessoa pessoa)
        {
            _membro.Pessoa = pessoa;
        }
        public void AtribuirNomePessoa(string nomePessoa)
        {
            // Trim throws on null, so callers must pass a string. The person is always typed as
            // natural person, both here and in _pessoaNegocios.
            nomePessoa = nomePessoa.Trim();
            _pessoaNegocios.AtribuirTipo(TipoPessoa.Fisica);
            if (_membro.Pessoa.NomePessoa != nomePessoa) {
                _houveAlteracao = true;
            }
            _pessoaNegocios.AtribuirNomePessoa(nomePessoa);
            _membro.Pessoa.NomePessoa = nomePessoa;
            _membro.Pessoa.TipoPessoa = TipoPessoa.Fisica;
        }
        public void AtribuirCpfPessoa(string cpfPessoa)
        {
            cpfPessoa = cpfPessoa.Trim();
            _pessoaNegocios.AtribuirTipo(TipoPessoa.Fisica);
           
            // Compares with the CPF held by _pessoaNegocios, not with _membro.Pessoa. A CPF change
            // also marks the key field as changed.
            if (this.RetornarCpfMembro() != cpfPessoa.Trim()) {
                _houveAlteracao = true;
                _isHouveAlteracaoCampoChave = true;
            }

            _pessoaNegocios.AtribuirCpfCnpj(cpfPessoa);
            _membro.Pessoa.IdentificacaoPessoa = cpfPessoa;
            _membro.Pessoa.TipoPessoa = TipoPessoa.Fisica;
        }
        public void AtribuirIdade(Int16 idade)
        {
            // The flag is raised before the range check, so it stays raised even when the age is
            // rejected.
            if (_membro.Idade != idade) {
                _houveAlteracao = true;
            }
            // Only nonzero values up to 190 are stored. With 200 or 0, the previous age stays.
            if(idade != 0 && idade <= 190)
                _membro.Idade = idade;
        }
        public void AtribuiDescricaoProfissao(string profissao)
        {
            // The change flag is raised before validation. When validation fails, the flag stays
            // raised but the stored value is left unchanged. Empty input after trimming throws
            // CAMPO_OBRIGATORIO, and more than 100 characters throws TAMANHO_INVALIDO.
            profissao = profissao.Trim();
            if (_membro.DescricaoProfissao != profissao) {
                _houveAlteracao = true;
            }
            if (string.IsNullOrEmpty(profissao))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            if(profissao.Length > 100)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            _membro.DescricaoProfissao = profissao;
        }
        public void AtribuirDescricaoOutrosCargos(string descricaoOutrosCargos)
        {
            // Same rules as the profession: required after trimming, at most 100 characters, flag
            // raised before the checks.
            descricaoOutrosCargos = descricaoOutrosCargos.Trim();
            if (_membro.DescricaoOutrosCargos != descricaoOutrosCargos) {
                _houveAlteracao = true;
            }
            if (string.IsNullOrEmpty(descricaoOutrosCargos))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            if (descricaoOutrosCargos.Length > 100)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            _membro.DescricaoOutrosCargos = descricaoOutrosCargos;
        }
        public void AtribuirDescricaoCurriculo(string descricaoCurriculo)
        {
            // Required after trimming, with a larger limit of 8000 characters.
            descricaoCurriculo = descricaoCurriculo.Trim();
            if (_membro.DescricaoCurriculo != descricaoCurriculo) {
                _houveAlteracao = true;
            }
            if (string.IsNullOrEmpty(descricaoCurriculo))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            if (descricaoCurriculo.Length > 8000)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            _membro.DescricaoCurriculo = descricaoCurriculo;
        }

        public Pessoa RetornarPessoa()
        {
            return _membro.Pessoa;
        }
        public string RetornarNomeMembro()
        {
            return _pessoaNegocios.RetornarNomePessoa();
        }
        public string RetornarCpfMembro()
        {
            return _pessoaNegocios.RetornarIdentificacaoPessoa();
        }
        public Int16 RetornarIdade()
        {
            return _membro.Idade;
        }
        public string RetornarDescricaoProfissao()
        {
            return _membro.DescricaoProfissao;
        }
        public string RetornarDescricaoOutrosCargos()
        {
            return _membro.DescricaoOutrosCargos;
        }
        public string RetornarDescricaoCurriculo()
        {
            return _membro.DescricaoCurriculo;
        }

        /// <summary>
        /// The new Pessoa keeps only number, name, identification and type, and its other
        /// constructor arguments are null or empty. _pessoaNegocios is not touched, so
        /// RetornarNomeMembro and RetornarCpfMembro still return its earlier values.
        /// </summary>
        public void CopiarMembro(MembrosDiretoriaConselhoComite membro)
        {
            Pessoa pessoa = new Pessoa(membro.Pessoa.NumeroPessoa, membro.Pessoa.NomePessoa,
                                 membro.Pessoa.IdentificacaoPessoa, membro.Pessoa.TipoPessoa, (List<Condenacao>)null, null, "", "");
            _membro = new MembrosDiretoriaConselhoComite(membro.NumeroMembroDiretoria, membro.Documento, pessoa, membro.Idade,
                                                            membro.DescricaoProfissao, membro.DescricaoOutrosCargos, membro.DescricaoCurriculo);
        }

        /// <summary>
        /// Plain insert of the given member with no existence check, the change flag and _membro
        /// untouched. ImportarXml uses it for each deserialized member.
        /// </summary>
        public void Salvar(MembrosDiretoriaConselhoComite membro)
        {
            try
            {
                using (MembrosDiretoriaConselhoComiteDados dados = new MembrosDiretoriaConselhoComiteDados(Database, ASSINATURA))
                {
                    dados.Salvar(membro);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Inserts _membro when no row exists for its NumeroMembroDiretoria, otherwise updates it
        /// against the stored row. It then updates the document's pendency and clears the change
        /// flag. If anything throws, the flag stays set.
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (MembrosDiretoriaConselhoComiteDados dados = new MembrosDiretoriaConselhoComiteDados(Database, ASSINATURA))
                {
                    MembrosDiretoriaConselhoComite membroAnterior = new MembrosDiretoriaConselhoComite();
                    // The lookup decides between insert and update.
                    membroAnterior = dados.Selecionar(_membro.NumeroMembroDiretoria);
                    if (membroAnterior == null) {
                        dados.Salvar(_membro);
                    }
                    else {
                        dados.Atualizar(_membro, membroAnterior);
                    }

                    AtualizarPendenciaDocumento(true, false, _membro.Documento.NumeroSequencialDocumento);
                    _houveAlteracao = false;
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace, as in the other catch
                // blocks here.
                throw;
            }
        }
        
        /// <summary>
        /// Deletes every row returned by Listar whose NumeroMembroDiretoria matches no entry in the
        /// given list. For example, stored {5, 7} and incoming {5, 0} delete 7 and keep 5. An empty
        /// list deletes every listed row.
        /// </summary>
        private void ExcluiNaoExistentes(List<MembrosDiretoriaConselhoComite> lstMembroComparacao)
        {
            List<MembrosDiretoriaConselhoComite> lstMembroBase = null;
            bool excluir = false;

            lstMembroBase = new List<MembrosDiretoriaConselhoComite>();

            // Opens its own data-access object, separate from the one held by the caller
            // Salvar(List).
            using (MembrosDiretoriaConselhoComiteDados dados = new MembrosDiretoriaConselhoComiteDados(Database, ASSINATURA))
            {
                lstMembroBase = (List<MembrosDiretoriaConselhoComite>)dados.Listar();

                foreach (MembrosDiretoriaConselhoComite membroBase in lstMembroBase)
                {
                    foreach (MembrosDiretoriaConselhoComite membroComparacao in lstMembroComparacao)
                    {
                        if (membroBase.NumeroMembroDiretoria == membroComparacao.NumeroMembroDiretoria)
                        {
                            // Set when the stored row is found in the incoming list, which means
                            // it is kept. It is reset after each stored row.
                            excluir = true;
                            break;
                        }
                    }

                    if (excluir == false)
                    {
                        dados.Excluir(membroBase.NumeroMembroDiretoria, membroBase.Documento.NumeroSequencialDocumento);
                    }
                    excluir = false;
                }
            }
        }

        /// <summary>
        /// Sync a full member list: prune missing rows, save each person, then insert new members
        /// or update existing ones. The change flag is cleared only after every member has been
        /// processed.
        /// </summary>
        public void Salvar(List<MembrosDiretoriaConselhoComite> lstMembro)
        {
            MembrosDiretoriaConselhoComite membroAnterior = null;
            int numPessoa = 0;

            try
            {
                using (MembrosDiretoriaConselhoComiteDados dados = new MembrosDiretoriaConselhoComiteDados(Database, ASSINATURA))
                {
                    //CENARIO: Usuario tem 2 Diretores e a partir do xml ele tem 3: sem esta linha o registro ficaria a mais
                    ExcluiNaoExistentes(lstMembro);

                    foreach (MembrosDiretoriaConselhoComite membro in lstMembro)
                    {
                        // The person is saved first so that the member row refers to the person
                        // number it returns.
                        numPessoa = this._pessoaNegocios.Salvar(membro.Pessoa);
                        membro.Pessoa.NumeroPessoa = numPessoa;

                        // A zero number means a new member. A nonzero number with no stored row is
                        // skipped without saving.
                        if (membro.NumeroMembroDiretoria == 0)
                        {
                            dados.Salvar(membro);
                        }
                        else
                        {
                            membroAnterior = dados.Selecionar(membro.NumeroMembroDiretoria);
                            if(membroAnterior != null)
                            {
                                dados.Atualizar(membro, membroAnterior);
                            }
                            membroAnterior = null;
                        }
                    }

                    _houveAlteracao = false;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Atualizar(MembrosDiretoriaConselhoComite membro, MembrosDiretoriaConselhoComite membroAnterior)
        {
            try
            {
                using (MembrosDiretoriaConselhoComiteDados dados = new MembrosDiretoriaConselhoComiteDados(Database, ASSINATURA))
                {
                    dados.Atualizar(membro, membroAnterior);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public MembrosDiretoriaConselhoComite Selecionar(int numeroMembro)
        {
            try
            {
                using (MembrosDiretoriaConselhoComiteDados dados = new MembrosDiretoriaConselhoComiteDados(Database, ASSINATURA))
                {
                    return dados.Selecionar(numeroMembro);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Zero means no key yet, so it returns false without opening the database.
        /// </summary>
        public bool VerificarExisteConstraint(int numeroPk)
        {
            if (numeroPk == 0)
                return false;
            else
            {
                try
                {
                    using (MembrosDiretoriaConselhoComiteDados dados = new MembrosDiretoriaConselhoComiteDados(Database, ASSINATURA))
                    {
                        return dados.VerificarExisteConstraint(numeroPk);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }
        #endregion

        #region Métodos de Listagem/Relatório
        public IList<MembrosDiretoriaConselhoComite> Listar()
        {
            try
            {
                using (MembrosDiretoriaConselhoComiteDados dados = new MembrosDiretoriaConselhoComiteDados(Database, ASSINATURA))
                {
                    return dados.Listar();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Métodos Xml

        /// <summary>
        /// Writes all listed members to the fixed file inside the given folder, for example "pasta"
        /// becomes "pasta\MembroComiteNegocios.xml". If Listar returns null, no file is written.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            List<MembrosDiretoriaConselhoComite> lstMembroComite = (List<MembrosDiretoriaConselhoComite>)Listar();
            if (lstMembroComite != null)
            {
                Serializador.SerializarXml<List<MembrosDiretoriaConselhoComite>>(lstMembroComite, caminhoArquivo);
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // Any path containing ".xml" is used as given. Any other path is treated as a folder.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            // parametros[0] must hold the document sequence number as text that parses as an Int32
            // under Idioma.Cultura. Every imported member is moved to that document.
            long sequencialDocto   = Int32.Parse(parametros[0].ToString(), Idioma.Cultura);
            List<MembrosDiretoriaConselhoComite> listaMembroComite = null;
            try
            {
                listaMembroComite = Serializador.DeserializarXml<List<MembrosDiretoriaConselhoComite>>(caminhoArquivo);
                if (listaMembroComite != null)
                {
                    foreach (MembrosDiretoriaConselhoComite membroComite in listaMembroComite)
                    {
                        // Each imported member becomes _membro in turn, so after the loop _membro
                        // holds the last one. An empty list saves nothing and does not throw.
                        _membro = membroComite;
                        _membro.Documento.NumeroSequencialDocumento = sequencialDocto;
                        this.Salvar(_membro);
                    }
                }
                else
                {
                    // Only a null result counts as a failed read.
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception)
            {
                throw;
            }
            return null;
        }
        /// <summary>
        /// Deletes every member row of the document first, so the following import replaces the
        /// whole set rather than adding to it.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {

            using (MembrosDiretoriaConselhoComiteDados dados = new MembrosDiretoriaConselhoComiteDados(Database, ASSINATURA))
            {
                dados.Excluir(numeroSequencialDocto);
            }
            // The number goes in as the params argument, and ImportarXml turns it back from text.
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }


        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        #region Métodos de Validação
        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

    }
}
