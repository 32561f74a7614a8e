using System;
using System.Collections.Generic;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;
using System.Transactions;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Facade over MembrosDiretoriaConselhoComiteNegocios. Reads and lookups only open a
    /// GerenciadorBD scope, while every write (the three Salvar overloads and Atualizar) also runs
    /// inside a TransactionScope.
    /// </summary>
    public class MembrosDiretoriaConselhoComiteGerenciador : GerenciadorBase
    {
        private MembrosDiretoriaConselhoComiteNegocios _membroNegocios;

        /// <summary>
        /// Propriedade que retorna se houve alguma alteração.
        /// </summary>
        public bool HouveAlteracao
        {
            // Reads the flag without opening a database scope, unlike the other members of this
            // class.
            get { return _membroNegocios.HouveAlteracao; }
        }

        /// <summary>
        /// Propriedade que retorna se foi carregado inicialmente.
        /// </summary>
        public bool CarregamentoInicial
        {
            // Like HouveAlteracao, no scope is opened here; the flag is only in memory.
            get { return _membroNegocios.CarregamentoInicial; }
            set { _membroNegocios.CarregamentoInicial = value; }
        }

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="documento">Documento que a classe pertence.</param>
        public MembrosDiretoriaConselhoComiteGerenciador(Documento documento)
        {
            // The scope stays open while the business object is built for the document.
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroNegocios = new MembrosDiretoriaConselhoComiteNegocios(documento);
        }

        /// <summary>
        /// Builds the business object with no scope open; AtribuirDocumento can set the document
        /// later.
        /// </summary>
        public MembrosDiretoriaConselhoComiteGerenciador()
        {
            _membroNegocios = new MembrosDiretoriaConselhoComiteNegocios();
        }
        /// <summary>
        /// Método que atribui um documento.
        /// </summary>
        /// <param name="doc"></param>
        public void AtribuirDocumento(Documento doc)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroNegocios.AtribuirDocumento(doc);
        }

        public void AtribuirPessoa(Pessoa pessoa)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroNegocios.AtribuirPessoa(pessoa);
        }

        public void AtribuirNomePessoa(string nomePessoa)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroNegocios.AtribuirNomePessoa(nomePessoa);
        }

        public void AtribuirCpfPessoa(string cpfPessoa)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroNegocios.AtribuirCpfPessoa(cpfPessoa);
        }

        /// <summary>
        /// Age is a short here, while the committee member form takes it as a string.
        /// </summary>
        public void AtribuirIdade(short idade)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroNegocios.AtribuirIdade(idade);
        }

        public void AtribuiDescricaoProfissao(string profissao)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroNegocios.AtribuiDescricaoProfissao(profissao);
        }

        public void AtribuirDescricaoOutrosCargos(string descricaoOutrosCargos)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroNegocios.AtribuirDescricaoOutrosCargos(descricaoOutrosCargos);
        }

        public void AtribuirDescricaoCurriculo(string descricaoCurriculo)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroNegocios.AtribuirDescricaoCurriculo(descricaoCurriculo);
        }

        public Pessoa RetornarPessoa()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroNegocios.RetornarPessoa();
        }

        public short RetornarIdade()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroNegocios.RetornarIdade();
        }

        public String RetornarDescricaoProfissao()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroNegocios.RetornarDescricaoProfissao();
        }

        public String RetornarDescricaoOutrosCargos()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroNegocios.RetornarDescricaoOutrosCargos();
        }

        public String RetornarDescricaoCurriculo()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroNegocios.RetornarDescricaoCurriculo();
        }

        public String RetornarNomeMembro()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroNegocios.RetornarNomeMembro();
        }

        public String RetornarCpfMembro()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroNegocios.RetornarCpfMembro();
        }
        
        /// <summary>
        /// Método que copia um novo membro.
        /// </summary>
        /// <param name="membro"></param>
        public void CopiarMembro(MembrosDiretoriaConselhoComite membro)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroNegocios.CopiarMembro(membro);
        }

        /// <summary>
        /// Método que salva um objeto do tipo Membro no documento.
        /// </summary>
        /// <param name="membro"></param>
        public void Salvar(MembrosDiretoriaConselhoComite membro)
        {
            // The catch only rethrows with "throw;", which keeps the original stack trace; the
            // rollback comes from disposing the scope.
            try
            {
                // GerenciadorBD is opened before the TransactionScope, so the transaction is
                // disposed first and the database scope last.
                using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                using (TransactionScope depTransactionScope = new TransactionScope(TransactionScopeOption.Required))
                    {
                        _membroNegocios.Salvar(membro);
                        // Complete is reached only if the save did not throw; without it,
                        // disposing the scope rolls back all the work done inside it.
                        depTransactionScope.Complete();
                    }
            }
            catch (Exception)
            {
                throw;
            }
            
        }

        /// <summary>
        /// Método que salva o membro atual no documento.
        /// </summary>
        public void Salvar()
        {
            try
            {
                // Saves the member now held by the business object, with the same rollback rule as
                // the other overloads.
                using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                using (TransactionScope depTransactionScope = new TransactionScope(TransactionScopeOption.Required))
                    {
                        _membroNegocios.Salvar();
                        depTransactionScope.Complete();
                    }
            }
            catch (Exception)
            {
                throw;
            }
        }

        
        /// <summary>
        /// Método que salva uma lista de objetos do tipo Membro no documento.
        /// </summary>
        /// <param name="lstMembro"></param>
        public void Salvar(List<MembrosDiretoriaConselhoComite> lstMembro)
        {
            try
            {
                using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                using (TransactionScope depTransactionScope = new TransactionScope(TransactionScopeOption.Required))
                    {
                        // The whole list is saved in one transaction: if one item fails, none of
                        // them are kept.
                        _membroNegocios.Salvar(lstMembro);
                        depTransactionScope.Complete();
                    }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Método que lista os membros salvos no banco de dados.
        /// </summary>
        /// <returns></returns>
        public List<MembrosDiretoriaConselhoComite> Listar()
        {
            // The cast expects the business layer to return a List; if it returns any other IList,
            // this throws InvalidCastException.
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return (List<MembrosDiretoriaConselhoComite>)_membroNegocios.Listar();
        }

        /// <summary>
        /// Método que atualiza um membro no banco de dados.
        /// </summary>
        /// <param name="membro">Membro para atualizar no banco de dados.</param>
        public void Atualizar(MembrosDiretoriaConselhoComite membro, MembrosDiretoriaConselhoComite membroAnterior)
        {
            try
            {
                using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                using (TransactionScope depTransactionScope = new TransactionScope(TransactionScopeOption.Required))
                    {
                        // Gets the earlier copy as well, like the committee member form, so the
                        // stored record can be found even if key fields changed.
                        _membroNegocios.Atualizar(membro, membroAnterior);
                        depTransactionScope.Complete();
                    }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método que consulta um membro no banco de dados, retorna a entidade busca.
        /// </summary>
        /// <param name="numeroMembro"></param>
        /// <returns></returns>
        public MembrosDiretoriaConselhoComite Selecionar(int numeroMembro)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroNegocios.Selecionar(numeroMembro);
        }

        /// <summary>
        /// Método que verifica se o número pk já possui a constraint cadastrado fora do sistema
        /// </summary>
        /// <param name="numeroPk">Número pk a ser pesquisado no banco de dados</param>
        /// <returns>Retorna true caso exista e false caso não exista</returns>
        public bool VerificarExisteConstraint(int numeroPk)
        {
            // True means the key given already has a record stored outside this form.
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroNegocios.VerificarExisteConstraint(numeroPk);
        }

        /// <summary>
        /// Método que exporta o membro em um arquivo Xml na pasta selecionada
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroNegocios.ExportarXml(caminhoArquivo);
        }

        /// <summary>
        /// Método que importa as informações sobre o membro a partir do Xml da pasta selecionada
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroNegocios.ImportarXml(caminhoArquivo, parametros);
        }

        /// <summary>
        /// Método que importa as informações do membro a partir do Xml, utilizado na função Importar XML dos quadros.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
        }

        /// <summary>
        /// Required by GerenciadorBase but not supported for this form; any call throws.
        /// </summary>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IList<Validador> VerificarErros()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroNegocios.VerificarErros();
        }
    }
}
