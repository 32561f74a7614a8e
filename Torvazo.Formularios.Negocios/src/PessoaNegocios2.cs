/*
 * Keeps an in-memory list of Pessoa records read through PessoaDados, lets a form edit and remove
 * entries by index, and writes the changes back to the database in Salvar. Pessoas() fills both
 * the working list _pessoas and the snapshot _pessoasCache, and Salvar compares the two by
 * NumeroPessoa to choose between insert, update or skip, so a load should come before any edits.
 * SalvarItem, RemoverItem and AtribuirEntidadePessoa change only memory, and removals wait in
 * _pessoasExcluir until Salvar runs. VerificarErros collects validation messages instead of
 * throwing, while Salvar throws at the first invalid name. ExportarXml and ImportarXml move
 * _pessoas to and from an XML file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using System.Transactions;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using System.Windows.Forms;

namespace Torvazo.Formularios.Negocios
{
    public class PessoaNegocios2 : NegociosBase
    {
        /// <summary>
        /// Passed as the second argument to every PessoaDados constructed in this class.
        /// </summary>
        private const string ASSINATURA_PESSOA = "BC077220-B8EB-42ff-B1A0-9AF82A12A7A8";
        /// <summary>
        /// Working list that the form edits; indexes used by RetornarPessoa, SalvarItem and
        /// Pesquisar refer to this list.
        /// </summary>
        private List<Pessoa> _pessoas = new List<Pessoa>();
        /// <summary>
        /// Snapshot from the last load, used by Salvar to detect changed fields and by RemoverItem
        /// to pick the entry to delete.
        /// </summary>
        private List<Pessoa> _pessoasCache = new List<Pessoa>();
        /// <summary>
        /// Entries queued by RemoverItem; Salvar deletes those with a positive NumeroPessoa after
        /// the inserts and updates.
        /// </summary>
        private List<Pessoa> _pessoasExcluir = new List<Pessoa>();
        private bool _carregamentoInicial = false;
        private bool _houveAlteracao = false;

        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        /// <summary>
        /// Set to true by SalvarItem and RemoverItem.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
        }
        /// <summary>
        /// Construtor Padrao.
        /// </summary>

        public PessoaNegocios2()
        {

        }

        /// <summary>
        /// Retorna uma pessoa, baseado no indice.
        /// </summary>
        /// <param name="indice"></param>
        /// <returns></returns>
        public Pessoa RetornarPessoa(int indice)
        {
            // Throws ArgumentOutOfRangeException when indice is negative or not less than the list
            // count.
            return _pessoas[indice];
        }

        /// <summary>
        /// Retorna uma lista de pessoas preenchidos com os dados resgatados do banco de dados.
        /// </summary>
        /// <returns></returns>
        public IList<Pessoa> Pessoas()
        {
            // The data object is disposed when the block ends, so the lists are filled before
            // leaving it.
            using (PessoaDados dados = new PessoaDados(Database, ASSINATURA_PESSOA))
            {
                // Listar is called once per list, so _pessoas and _pessoasCache are separate List
                // instances and edits to one do not add or remove entries in the other.
                _pessoas = new List<Pessoa>(dados.Listar());
                _pessoasCache = new List<Pessoa>(dados.Listar());
            }

            return _pessoas;
        }

        /// <summary>
        /// Retorna uma lista de Pessoas com o tipo especifico.
        /// </summary>
        /// <param name="tipoPessoa"></param>
        /// <returns></returns>
        public IList<Pessoa> Pessoas(TipoPessoa tipoPessoa)
        {
            using (PessoaDados dados = new PessoaDados(Database, ASSINATURA_PESSOA))
            {
                // Same as the parameterless overload, but both lists hold only persons of
                // tipoPessoa, replacing whatever was loaded before.
                _pessoas = new List<Pessoa>(dados.Listar(tipoPessoa));
                _pessoasCache = new List<Pessoa>(dados.Listar(tipoPessoa));
            }

            return _pessoas;

        }

        /// <summary>
        /// Selecionar Pessoa pelo numero da pessoa
        /// </summary>
        /// <param name="numeroPessoa"></param>
        /// <returns></returns>
        public Pessoa SelecionarPessoa(int numeroPessoa)
        {
            // The result is appended to _pessoas only when it is not already in the list.
            Pessoa pessoa = _pessoas.Find(p => p.NumeroPessoa == numeroPessoa);

            // The database is queried only when no person with that number is already in memory.
            if (pessoa == null)
            {
                using (PessoaDados dados = new PessoaDados(Database, ASSINATURA_PESSOA))
                {
                    pessoa = dados.Selecionar(numeroPessoa);
                }
            }
            

            if (pessoa != null && !_pessoas.Contains(pessoa))
            {
                _pessoas.Add(pessoa);
            }

            return pessoa;
        }

        /// <summary>
        /// Selecionar a pessoa pela identificacao da pessoa.
        /// </summary>
        /// <param name="identificacao"></param>
        /// <returns></returns>
        public Pessoa SelecionarPessoa(string identificacao)
        {
            // Both sides are trimmed but compared case-sensitively, so " 123 " matches "123"; a
            // null identificacao, or an entry with a null IdentificacaoPessoa, throws.
            Pessoa pessoa = _pessoas.Find(p => p.IdentificacaoPessoa.Trim() == identificacao.Trim());

            if (pessoa == null)
            {
                using (PessoaDados dados = new PessoaDados(Database, ASSINATURA_PESSOA))
                {
                    pessoa = dados.Selecionar(identificacao);
                }
            }
            

            if (pessoa != null && !_pessoas.Contains(pessoa))
            {
                _pessoas.Add(pessoa);
            }

            return pessoa;
        }

        /// <summary>
        /// Selecionar a pessoa pelo nome e pela identificacao da pessoa.
        /// </summary>
        /// <param name="nome"></param>
        /// <param name="identificacao"></param>
        /// <returns></returns>
        public Pessoa SelecionarPessoa(string nome, string identificacao)
        {
            // The name is compared trimmed and upper-cased, so "ana " matches "ANA"; the
            // identification is trimmed but compared case-sensitively.
            Pessoa pessoa = _pessoas.Find(p => p.IdentificacaoPessoa.Trim() == identificacao.Trim() && p.NomePessoa.Trim().ToUpper() == nome.Trim().ToUpper());

            if (pessoa == null)
            {
                using (PessoaDados dados = new PessoaDados(Database, ASSINATURA_PESSOA))
                {
                    pessoa = dados.Selecionar(nome, identificacao);
                }
            }


            // The result is added to _pessoas whenever it is not null.
            if (pessoa != null)
            {
                _pessoas.Add(pessoa);
            }

            return pessoa;
        }

        /// <summary>
        /// Selecionar lista de dados do relatorios(Reports)
        /// </summary>
        /// <param name="itemIdentificadorPessoa"></param>
        /// <returns></returns>
        public IDataReader SelecionarRelatorio(int itemIdentificadorPessoa)
        {
            IDataReader dataReader = null;
            using (PessoaDados pessoaDados = new PessoaDados(Database, ASSINATURA_PESSOA))
            {
                // The IDataReader is obtained inside the using block and returned after the
                // PessoaDados object has been disposed.
                dataReader = pessoaDados.SelecionarRelatorio(itemIdentificadorPessoa);
            }

            return dataReader;

        }

        /// <summary>
        /// Exportar Xml
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // Serializes the whole working list, including entries not yet saved.
            Serializador.SerializarXml<List<Pessoa>>(_pessoas, caminhoArquivo);
        }

        /// <summary>
        /// Importar Xml
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <returns></returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            try
            {
                // The imported list replaces _pessoas but not _pessoasCache, so imported entries
                // with numbers that are not cached are always updated by Salvar.
                _pessoas = Serializador.DeserializarXml<List<Pessoa>>(caminhoArquivo);
            }
            catch (Exception)
            {
                throw;
            }

            return _pessoas;
        }
        /// <summary>
        /// Importar XML para o Quadro
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="numeroSequencialDocto"></param>
        /// <returns></returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // Returns null for any input.
            return null;
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // Returns null for any input.
            return null;
        }

        /// <summary>
        /// Persistencia de dados
        /// </summary>

        #region Persistencia

        /// <summary>
        /// Salvar pessoa na base de dados.
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (PessoaDados dados = new PessoaDados(Database, ASSINATURA_PESSOA))
                {
                    //Salvar no Banco de Dados.
                    foreach (Pessoa pessoa in _pessoas)
                    {
                        // An invalid name throws out of the loop, and persons earlier in _pessoas
                        // have already been written by then.
                        ValidarAcaoSalvar(pessoa);

                        // A NumeroPessoa below 1 marks a person never stored, so it is inserted
                        // instead of updated.
                        if (pessoa.NumeroPessoa < 1)
                        {
                            dados.Salvar(pessoa);
                        }
                        else
                        {
                            //Verificar se foi aleterado em algum ponto, caso sim atuializar no Banco de Dados
                            Pessoa pessoaCache = _pessoasCache.Find(p => pessoa.NumeroPessoa == p.NumeroPessoa);

                            // An entry with a number but no cached copy, for example one added by
                            // SelectionarPessoa or ImportarXml, is always updated.
                            if (pessoaCache == null)
                            {
                                dados.Atualizar(pessoa);
                            }
                            else
                            {
                                // The checks stop at the first difference: with cached name "Ana"
                                // and current "Ana Maria", Atualizar runs once and continue skips
                                // the remaining comparisons.
                                if (pessoaCache.NomePessoa != pessoa.NomePessoa)
                                {
                                    dados.Atualizar(pessoa);
                                    continue;
                                }

                                if (pessoaCache.IdentificacaoPessoa != pessoa.IdentificacaoPessoa)
                                {
                                    dados.Atualizar(pessoa);
                                    continue;
                                }

                                // Any entry whose ListaCondenacao has items is updated even if
                                // nothing else changed. A null list counts as empty.
                                if ((pessoaCache.DataNascimento != pessoa.DataNascimento) || !(pessoa.ListaCondenacao == null || pessoa.ListaCondenacao.Count <= 0))
                                {
                                    dados.Atualizar(pessoa);
                                    continue;
                                }

                                // If none of the compared fields differ, nothing is written for
                                // this person.
                                if (pessoaCache.ExperienciaProfissional != pessoa.ExperienciaProfissional)
                                {
                                    dados.Atualizar(pessoa);
                                    continue;
                                }

                                if (pessoaCache.Profissao != pessoa.Profissao)
                                {
                                    dados.Atualizar(pessoa);
                                    continue;
                                }
                            }                            
                        }
                    }
                    
                    //Excluir do Banco de Dados.
                    foreach (Pessoa pessoa in _pessoasExcluir)
                    {
                        // Entries that were never stored (number 0 or less) have no row to delete
                        // and are skipped.
                        if (pessoa.NumeroPessoa > 0)
                        {
                            dados.Excluir(pessoa.NumeroPessoa);

                            // After a deletion, every entry with that number is removed from both
                            // lists, so a later Salvar neither updates it nor compares against it.
                            _pessoas.RemoveAll(o => o.NumeroPessoa == pessoa.NumeroPessoa);
                            _pessoasCache.RemoveAll(o => o.NumeroPessoa == pessoa.NumeroPessoa);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions from validation or the data layer propagate to the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Salvar Item na lista
        /// </summary>
        /// <param name="indice"></param>
        /// <param name="pessoa"></param>
        public void SalvarItem(int indice, Pessoa pessoa)
        {
            try
            {
                // An index equal to or past the end appends: with 3 items, indice 3 adds a fourth
                // entry and indice 1 replaces the second; a negative indice makes the indexer
                // throw.
                if (indice < _pessoas.Count)
                {
                    _pessoas[indice] = pessoa;
                }
                else
                {
                    _pessoas.Add(pessoa);
                }

                // The flag is set only after the list changed successfully.
                _houveAlteracao = true;

            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Remover item da lista
        /// </summary>
        /// <param name="indice"></param>
        public void RemoverItem(int indice)
        {
            try
            {
                // The flag is set before the bounds check, so it becomes true even when indice is
                // out of range.
                _houveAlteracao = true;

                // The index is applied to _pessoasCache, not _pessoas, and _pessoas is left
                // unchanged here; Salvar removes the entry from _pessoas by number after deleting
                // it from the database.
                if (_pessoasCache.Count > indice)
                {
                    this._pessoasExcluir.Add(_pessoasCache[indice]);
                    _pessoasCache.Remove(_pessoasCache[indice]);
                }

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Pesquisar numero pessoa, nome e identificacao;
        /// </summary>
        /// <param name="numeroPessoa"></param>
        /// <param name="nome"></param>
        /// <param name="identificacao"></param>
        /// <returns></returns>
        public int Pesquisar(int numeroPessoa, string nome, string identificacao, int pesquisaindice)
        {
            int cont = 0;
            // Returns the index in _pessoas of the first match, or -1 when none is found.
            int indice = _pessoas.FindIndex(
                             p =>
                             {
                                 // Entries without a positive number are neither matched nor
                                 // counted.
                                 if (p.NumeroPessoa > 0)
                                 {
                                     // The first pesquisaindice + 1 numbered entries are skipped.
                                     // Example: [num 0, num 5 "Ana", num 7 "Ana"], nome "Ana",
                                     // pesquisaindice 0: the first entry is ignored, the num 5
                                     // entry raises cont to 1, and the num 7 entry matches, giving
                                     // 2; with pesquisaindice -1 the result is 1.
                                     if (cont > pesquisaindice)
                                     {
                                         // A matching number wins first; otherwise a trimmed,
                                         // case-sensitive name or identification match is
                                         // accepted, and an empty identificacao disables the
                                         // identification test.
                                         if (p.NumeroPessoa == numeroPessoa)
                                         {
                                             return true;
                                         }
                                         else if (p.NomePessoa.Trim() == nome.Trim() && (!string.IsNullOrEmpty(identificacao) && p.IdentificacaoPessoa.Trim() == identificacao.Trim()))
                                         {
                                             return true;
                                         }
                                         else if (p.NomePessoa.Trim() == nome.Trim())
                                         {
                                             return true;
                                         }
                                         else if (!string.IsNullOrEmpty(identificacao) && p.IdentificacaoPessoa.Trim() == identificacao.Trim())
                                         {
                                             return true;
                                         }
                                     }

                                     // Only numbered entries that were checked or skipped reach
                                     // this increment.
                                     cont++;
                                 }

                                 return false;
                             });

            return indice;
        }
        #endregion

        /// <summary>
        /// Atribuicoes e Validacoes da pessoa
        /// </summary>

        #region Atribuicoes

        /// <summary>
        /// Adiciona pessoa na Lista
        /// </summary>
        /// <param name="pessoa"></param>
        public void AtribuirEntidadePessoa(Pessoa pessoa)
        {
            // Adds without a duplicate check; the entry is inserted by Salvar if its NumeroPessoa
            // is below 1, or updated otherwise, since it has no cached copy.
            _pessoas.Add(pessoa);
        }

        /// <summary>
        /// Verificar se houve erros
        /// </summary>
        /// <returns></returns>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> listaValidadores = new List<Validador>();
            Validador validador = null;

            // Each check runs in its own try block, so one person can produce up to four Validador
            // entries and every person is checked.
            foreach (Pessoa pessoa in _pessoas)
            {
                try
                {
                    // Persons not yet saved have NumeroPessoa below 1 and therefore always produce
                    // a NUMERO_PESSOA_VAZIO entry here.
                    AtribuirNumeroPessoa(pessoa.NumeroPessoa);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TipoExcecao = TipodeExcecao.Erro;
                    validador.MensagemExcecao = ex.Message;
                    // Every entry is tagged with the same origin text, whichever check failed.
                    validador.OrigemExcecao = "PessoaNegocios";
                    listaValidadores.Add(validador);
                }

                try
                {
                    AtribuirNomePessoa(pessoa.NomePessoa);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TipoExcecao = TipodeExcecao.Erro;
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "PessoaNegocios";
                    listaValidadores.Add(validador);
                }

                try
                {
                    AtribuirIdentificacao(pessoa.IdentificacaoPessoa);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TipoExcecao = TipodeExcecao.Erro;
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "PessoaNegocios";
                    listaValidadores.Add(validador);
                }

                try
                {
                    AtribuirTipo(pessoa.TipoPessoa);
                }
                catch (Exception ex)
                {
                    validador = new Validador();
                    validador.TipoExcecao = TipodeExcecao.Erro;
                    validador.MensagemExcecao = ex.Message;
                    validador.OrigemExcecao = "PessoaNegocios";
                    listaValidadores.Add(validador);
                }
            }

            // An empty list means every person passed all four checks.
            return listaValidadores ;
        }

        /// <summary>
        /// Validador Tipo Pessoa
        /// </summary>
        /// <param name="tipoPessoa"></param>
        private void AtribuirTipo(TipoPessoa tipoPessoa)
        {

            if (tipoPessoa == TipoPessoa.Nenhum)
            {
                throw new ValorInvalidoExcecao("TIPO_PESSOA_INVALIDO");
            }
        }

        /// <summary>
        /// Validador Identificacao
        /// </summary>
        /// <param name="identificacao"></param>
        private void AtribuirIdentificacao(string identificacao)
        {
            // The length chooses the rule: 11 characters go to ValidarCpf and 14 to ValidarCnpj; a
            // null value throws NullReferenceException, which VerificarErros records as an error.
            if (identificacao.Length < 12)
            {
                if (!Funcoes.ValidarCpf(identificacao))
                {
                    throw new ValorInvalidoExcecao("IDENTIFICACAO_INVALIDA");
                }
            }
            else
            {
                if (!Funcoes.ValidarCnpj(identificacao))
                {
                    throw new ValorInvalidoExcecao("IDENTIFICACAO_INVALIDA");
                }
            }
        }

        /// <summary>
        /// Validador Nome
        /// </summary>
        /// <param name="nome"></param>
        private void AtribuirNomePessoa(string nome)
        {
            if (string.IsNullOrEmpty(nome))
            {
                throw new ValorInvalidoExcecao("NOME_VAZIO");
            }

            if (!Funcoes.ValidarNomes(nome))
            {
                // Throws a plain Exception here, unlike ValidarNome; VerificarErros catches both
                // the same way.
                throw new Exception("NOME_NECESSARIO_MAIS_UM_CARACTER_NAO_REPETIDOS");
            }

        }

        /// <summary>
        /// Validador Numero Pessoa
        /// </summary>
        /// <param name="numeroPessoa"></param>
        private void AtribuirNumeroPessoa(int numeroPessoa)
        {
            // Zero and negative numbers both fail.
            if (numeroPessoa < 1)
            {
                throw new ValorInvalidoExcecao("NUMERO_PESSOA_VAZIO");
            }
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // IsDisposed makes the cleanup run once even if Dispose is called again; base.Dispose
            // is still called each time.
            if (!IsDisposed)
            {
                IsDisposed = true;
                if (disposing)
                {
                    // Only the working list is dropped; later calls that use _pessoas throw
                    // NullReferenceException.
                    _pessoas = null;
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Used before saving; it rejects an empty name with NOME_RAZAO_SOCIAL_VAZIO, and both
        /// failures throw ValorInvalidoExcecao.
        /// </summary>
        private void ValidarNome(string nomePessoa)
        {
            if (string.IsNullOrEmpty(nomePessoa))
            {
                throw new ValorInvalidoExcecao("NOME_RAZAO_SOCIAL_VAZIO");
            }

            if (!Funcoes.ValidarNomes(nomePessoa))
            {
                throw new ValorInvalidoExcecao("NOME_NECESSARIO_MAIS_UM_CARACTER_NAO_REPETIDOS");
            }

        }

        /// <summary>
        /// Only the name is checked before saving; number, identification and type are checked only
        /// by VerificarErros.
        /// </summary>
        private void ValidarAcaoSalvar(Pessoa pessoa)
        {
            ValidarNome(pessoa.NomePessoa);
        }
    }
}
