/*
 * Handles a document's shareholder department data (contact, existence flag, period dates and a
 * list of addresses) through a DepartamentoAcionistaNegocios object. Some members forward inside a
 * GerenciadorBD scope. Row selection, list add and remove, the date setters, RetornarEndereco, the
 * two RetornarDepartamento methods and all address-list methods call the business object directly,
 * with no scope. The address members mirror the main list: a selected row, a current Endereco, and
 * add and remove calls that take no list argument and act on the business object's state.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    public class DepartamentoAcionistaGerenciador : GerenciadorBase
    {
        /// <summary>
        /// Set by one of three constructors and shared by all members, so selections and values set
        /// earlier are seen by later calls on the same instance.
        /// </summary>
        private DepartamentoAcionistaNegocios _departamentoAcionistaNegocio;
        private IList<EnderecoDepartamentoAcionista> _enderecosDepartamento;

        public DepartamentoAcionistaGerenciador()
        {
            using (new GerenciadorBD())
            {
                _departamentoAcionistaNegocio = new DepartamentoAcionistaNegocios();
            }
        }
        /// <summary>
        /// Passes documento.NumeroSequencialDocumento through without the Convert.ToInt32 step that
        /// DatasPublicacoesGerenciador uses. A null documento throws before any business call.
        /// </summary>
        public DepartamentoAcionistaGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                _departamentoAcionistaNegocio = new DepartamentoAcionistaNegocios(documento.NumeroSequencialDocumento);
            }
        }
        /// <summary>
        /// Same as the Documento form, but takes the document number directly as a long.
        /// </summary>
        public DepartamentoAcionistaGerenciador(long documento)
        {
            using (new GerenciadorBD())
            {
                _departamentoAcionistaNegocio = new DepartamentoAcionistaNegocios(documento);
            }
        }

        /// <summary>
        /// The contact goes through as a string inside a plain scope.
        /// </summary>
        public void AtribuirContatoDepartamento(string contato)
        {
            try
            {
                using (new GerenciadorBD())
                {
                    _departamentoAcionistaNegocio.AtribuirContatoDepartamento(contato);
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Hands the Documento entity itself to the business object. RetornarDocumento later
        /// returns a FormularioCadastral, not a Documento.
        /// </summary>
        public void AtribuirDocumento(Documento documento)
        {
            try
            {
                using (new GerenciadorBD())
                {
                    _departamentoAcionistaNegocio.AtribuirDocumento(documento);
                }
            }
            catch
            {
                throw;
            }
        }
        public void AtribuirExistenciaDepartamento(bool existe)
        {
            try
            {
                using (new GerenciadorBD())
                {
                    _departamentoAcionistaNegocio.AtribuirExistenciaDepartamento(existe);
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// No GerenciadorBD scope here, unlike the Atribuir methods above.
        /// </summary>
        public void AtribuirLinhaSelecionada(int linha)
        {
            _departamentoAcionistaNegocio.AtribuirLinhaSelecionada(linha);
        }
        public void AdicionarNaLista()
        {
            _departamentoAcionistaNegocio.AdicionarNaLista();
        }
        public void RemoverNaLista()
        {
            _departamentoAcionistaNegocio.RemoverNaLista();
        }
        /// <summary>
        /// The start and end dates are strings passed on with no scope and no parsing in this
        /// class.
        /// </summary>
        public void AtribuirDataInicioAtuacao(string dataInicio)
        {
            _departamentoAcionistaNegocio.AtribuirDataInicioAtuacao(dataInicio);
        }
        public void AtribuirDataFimAtuacao(string dataFim)
        {
            _departamentoAcionistaNegocio.AtribuirDataFimAtuacao(dataFim);
        }
        /// <summary>
        /// Clears addresses through the business object inside a scope, unlike
        /// RemoverEnderecoLista, which runs without one.
        /// </summary>
        public void ExcluirEnderecos()
        {
            try
            {
                using (new GerenciadorBD())
                {
                    _departamentoAcionistaNegocio.ExcluirEnderecos();
                }
            }
            catch
            {
                throw;
            }
        }

        public string RetornarContatoDepartamento()
        {
            using (new GerenciadorBD())
            {
                return _departamentoAcionistaNegocio.RetornarContatoDepartamento();
            }
        }
        
        public FormularioCadastral RetornarDocumento()
        {
            using (new GerenciadorBD())
            {
                return _departamentoAcionistaNegocio.RetornarDocumento();
            }
        }

        public bool RetornarExistenciaDepartamento()
        {
            using (new GerenciadorBD())
            {
                return _departamentoAcionistaNegocio.RetornarExistenciaDepartamento();
            }
        }

        /// <summary>
        /// Returns the whole address list, while RetornarEndereco returns the single current
        /// Endereco.
        /// </summary>
        public List<EnderecoDepartamentoAcionista> RetornarEnderecos()
        {
            using (new GerenciadorBD())
            {
                return _departamentoAcionistaNegocio.RetornarEnderecos();
            }
        }

        public Endereco RetornarEndereco()
        {
            return _departamentoAcionistaNegocio.RetornarEndereco();
        }
        /// <summary>
        /// Plain scope with no CommitTransaction, as in the other non-transactional Salvar methods.
        /// </summary>
        public void Salvar()
        {
            using (new GerenciadorBD())
            {
                _departamentoAcionistaNegocio.Salvar();
            }
        }

        public void Excluir()
        {
            using (new GerenciadorBD())
            {
                _departamentoAcionistaNegocio.Excluir();
            }
        }

        /// <summary>
        /// Returns the current department as a DepartamentoAcionista_v2, read without a scope. The
        /// next method returns the list of them.
        /// </summary>
        public DepartamentoAcionista_v2 RetornarDepartamentoAcionista()
        {
            return _departamentoAcionistaNegocio.RetornarDepartamentoAcionista();
        }
        public List<DepartamentoAcionista_v2> RetornarDepartamentosAcionistas()
        {
            return _departamentoAcionistaNegocio.RetornarDepartamentosAcionistas();
        }

        /// <summary>
        /// Hands the whole address list to the business object without a scope.
        /// </summary>
        public void AtribuirEnderecos(List<EnderecoDepartamentoAcionista> enderecos)
        {
            _departamentoAcionistaNegocio.AtribuirEnderecos(enderecos);
        }
        /// <summary>
        /// Selects an address row. It is separate from AtribuirLinhaSelecionada, which selects a
        /// department row.
        /// </summary>
        public void AtribuirLinhaSelecionadaEndereco(int linha)
        {
            _departamentoAcionistaNegocio.AtribuirLinhaSelecionadaEndereco(linha);
        }
        public void AtribuirEndereco(Endereco endereco)
        {
            _departamentoAcionistaNegocio.AtribuirEndereco(endereco);
        }
        /// <summary>
        /// Takes no argument, so it works from the address already held on the business object, for
        /// example one set by AtribuirEndereco.
        /// </summary>
        public void AdicionarEnderecoLista()
        {
            _departamentoAcionistaNegocio.AdicionarEnderecoLista();
        }
        public void RemoverEnderecoLista()
        {
            _departamentoAcionistaNegocio.RemoverEnderecoLista();
        }

        /// <summary>
        /// The cast calls ExportarXml as declared on NegociosBase. A virtual override in the
        /// business class still runs, but a member hidden with new would not.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                ((NegociosBase)_departamentoAcionistaNegocio).ExportarXml(caminhoArquivo);
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return ((NegociosBase)_departamentoAcionistaNegocio).ImportarXml(caminhoArquivo, parametros);
            }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return ((NegociosBase)_departamentoAcionistaNegocio).ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the business object's validation list through the NegociosBase-typed reference.
        /// </summary>
        public override System.Collections.Generic.IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return ((NegociosBase)_departamentoAcionistaNegocio).VerificarErros();
            }
        }
    }
}
