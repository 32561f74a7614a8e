/*
 * Keeps the addresses of one shareholder department for a document, loads them from the data
 * layer, fills in missing state and city details, saves them, checks them and moves them through
 * XML. One constructor loads the stored addresses for a document and department number. The
 * parameterless one starts empty for inserting, and the list is filled by AtribuirEnderecos or
 * ImportarXml. The list _enderecosDepartamento is the shared state: Salvar, VerificarErros and
 * ExportarXml read it, and ExcluirEnderecos and Dispose empty it. Salvar writes each address row
 * through EnderecoNegocios first and then the link row through the data layer.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    public class EnderecoDepartamentoAcionistaNegocios : NegociosBase
    {
        #region Campos

        private const string NOME_ARQUIVO_XML = "EnderecoDepartamentoAcionista.xml";
        /// <summary>
        /// Assinatura endereco departamento
        /// </summary>
        private const string ASSINATURA_ENDERECO_DEPARTAMENTO_ACIONISTA = "2CE4041C-0DE4-49a8-9984-AD32FA11E4DC";

        /// <summary>
        /// VerificarErros compares this with each address's CodigoPais; when they differ,
        /// AtribuirMunicipio and AtribuirUF receive true as their second argument.
        /// </summary>
        private const int OPCAO_PAIS_BRASIL = 31; // BRASIL

        //Variavel que armazena a lista de enderecos do  DEPARTAMENTO
        private List<EnderecoDepartamentoAcionista> _enderecosDepartamento;
        /// <summary>
        /// Serves two roles: Salvar uses it to write the address row and get back its sequence
        /// number, and VerificarErros uses its Atribuir methods as checks, where any exception
        /// becomes a warning.
        /// </summary>
        private EnderecoNegocios _enderecoNegocio;
        /// <summary>
        /// Salvar assigns this object to every saved address's FormularioCadastral.Documento, so
        /// its NumeroSequencialDocumento decides which document the rows belong to.
        /// </summary>
        private Documento _documento;
        #endregion

        #region Construtores

        //Função construtora para carregar os endereços
        public EnderecoDepartamentoAcionistaNegocios(Int64 numeroDocumento,
                                                     Int32 numeroSequencialDepartamentoAcionista)
        {
            // The data object is disposed before the lookups below, so the filling of state and
            // city runs only on the list already in memory.
            using (EnderecoDepartamentoAcionistaDados dados = new EnderecoDepartamentoAcionistaDados(Database, ASSINATURA_ENDERECO_DEPARTAMENTO_ACIONISTA))
            {
                _enderecosDepartamento = dados.Listar(numeroDocumento, numeroSequencialDepartamentoAcionista);
            }

            EstadoNegocios estadoNegocios = new EstadoNegocios();

            MunicipioNegocios municipioNegocios = new MunicipioNegocios();

            foreach (EnderecoDepartamentoAcionista enderecoDepartamento in _enderecosDepartamento)
            {
                // When the state sigla is empty, the domain table is searched by state code first.
                // If nothing is found, the whole SiglaUnidadeFederativa object is replaced by the
                // auxiliary table result for that code and the current sigla.
                if (String.IsNullOrEmpty(enderecoDepartamento.SiglaUnidadeFederativa.SiglaEstado))
                {
                    var estadoDominio = estadoNegocios.SelecionarTabelaDominio(enderecoDepartamento.SiglaUnidadeFederativa.CodigoEstado);

                    if (estadoDominio != null)
                    {
                        enderecoDepartamento.SiglaUnidadeFederativa.SiglaEstado = estadoDominio.SiglaOpcaoDominio;
                    }
                    else
                    {
                        enderecoDepartamento.SiglaUnidadeFederativa =
                            estadoNegocios.SelecionarTabelaAuxiliar(
                            enderecoDepartamento.SiglaUnidadeFederativa.CodigoEstado,
                            enderecoDepartamento.SiglaUnidadeFederativa.SiglaEstado);
                    }
                }

                // Works the same way as the state lookup: the domain table gives the city name by
                // code, and otherwise the auxiliary table result replaces the whole CodigoCidade
                // object.
                if (String.IsNullOrEmpty(enderecoDepartamento.CodigoCidade.NomeMunicipio))
                {
                    var municipioDominio = municipioNegocios.SelecionarTabelaDominio(enderecoDepartamento.CodigoCidade.CodigoMunicipio);

                    if (municipioDominio != null)
                    {
                        enderecoDepartamento.CodigoCidade.NomeMunicipio = municipioDominio.DescricaoOpcaoDominio;
                    }
                    else
                    {
                        enderecoDepartamento.CodigoCidade =
                            municipioNegocios.SelecionarTabelaAuxiliar(enderecoDepartamento.CodigoCidade.CodigoMunicipio,
                                                                       enderecoDepartamento.CodigoCidade.NomeMunicipio);
                    }
                }
            }

            _enderecoNegocio = new EnderecoNegocios();

            // Only the number is set, which is enough for Salvar to link the addresses to this
            // document.
            _documento = new Documento();
            _documento.NumeroSequencialDocumento = numeroDocumento;
        }

        //Função construtora para inserir os endereços
        public EnderecoDepartamentoAcionistaNegocios()
        {
            // The document has no number here until ImportarXml sets one, so Salvar should not run
            // before that.
            _enderecoNegocio = new EnderecoNegocios();
            _documento = new Documento();
            _enderecosDepartamento = new List<EnderecoDepartamentoAcionista>();
        }

        #endregion

        #region Métodos de dados

        /// <summary>
        /// Salva a coleção de endereços
        /// </summary>
        public void Salvar()
        {
            using (EnderecoDepartamentoAcionistaDados dados = new EnderecoDepartamentoAcionistaDados(Database, ASSINATURA_ENDERECO_DEPARTAMENTO_ACIONISTA))
            {
                // An empty list saves nothing and opens no other call.
                if (_enderecosDepartamento.Count > 0)
                {
                    int i = 0;
                    foreach (EnderecoDepartamentoAcionista enderecoDepartamento in _enderecosDepartamento)
                    {
                        // Entries that are null, miss a country, city, state, type or subtype, or
                        // whose street or neighbourhood equals string.Empty are skipped. A null
                        // street or neighbourhood is not equal to string.Empty, so it passes this
                        // test.
                        if (enderecoDepartamento != null &&
                                                enderecoDepartamento.CodigoPais != null && enderecoDepartamento.CodigoCidade != null &&
                                 enderecoDepartamento.SiglaUnidadeFederativa != null && enderecoDepartamento.TipoEndereco != null &&
                                enderecoDepartamento.SubTipoEndereco != null && enderecoDepartamento.NomeLogradouro != string.Empty &&
                                enderecoDepartamento.NomeBairro != string.Empty)
                        {
                            enderecoDepartamento.DepartamentoAcionista.FormularioCadastral.Documento = _documento;
                            // The address row is written first and its returned sequence number is
                            // stored on the entry, so the check below can compare it with earlier
                            // entries.
                            enderecoDepartamento.NumeroSequencialEndereco = _enderecoNegocio.Salvar(enderecoDepartamento);

                            //Evitar inserir mais de uma vez o mesmo endereco
                            bool salvaDep = true;
                            // Only positions before the current one are compared. For example, if
                            // entries 0 and 2 both get sequence number 15, the link row for entry
                            // 2 is not saved, but its address row was already written above.
                            for (int i2 = 0; i2 < i; i2++)
                            {
                                if (enderecoDepartamento.NumeroSequencialEndereco == _enderecosDepartamento[i2].NumeroSequencialEndereco)
                                {
                                    salvaDep = false;
                                    break;
                                }
                            }
                            if (salvaDep)
                            {
                                dados.Salvar(enderecoDepartamento);
                            }

                        }
                        // This counts every position, including skipped ones, so
                        // _enderecosDepartamento[i2] in the check above lines up with the loop
                        // order.
                        i++;
                    }
                }
            }
        }


        /// <summary>
        /// Apaga os endereços do departamento da base de dados
        /// </summary>
        /// <param name="departamento"></param>
        public void Excluir(DepartamentoAcionista_v2 departamento)
        {
            using (EnderecoDepartamentoAcionistaDados dados = new EnderecoDepartamentoAcionistaDados(Database, ASSINATURA_ENDERECO_DEPARTAMENTO_ACIONISTA))
            {
                dados.Excluir(departamento);
            }
        }

        #endregion

        #region Métodos de negocio

        /// <summary>
        /// Atribui e valida uma lista de endereços.
        /// </summary>
        /// <param name="enderecos">Lista contendo os Endereços do Departamento do Acionista.</param>
        public void AtribuirEnderecos(List<EnderecoDepartamentoAcionista> enderecos)
        {
            // A null or empty list is rejected with an exception, and the stored list stays as it
            // was.
            if (enderecos == null || enderecos.Count < 1)
            {
                throw new ValorInvalidoExcecao("ENDERECOS_DEPARTAMENTO_ACIONISTA_INVALIDO");
            }

            // The caller's list object itself is kept, not a copy, so ExcluirEnderecos and Dispose
            // also empty the caller's list.
            _enderecosDepartamento = enderecos;
        }

        /// <summary>
        /// Limpa os endereços armazenados
        /// </summary>
        public void ExcluirEnderecos()
        {
            _enderecosDepartamento.Clear();
        }

        /// <summary>
        /// Retorna a lista de endereços.
        /// </summary>
        /// <returns>Lista com os Endereços de Departamento de Acionista</returns>
        public List<EnderecoDepartamentoAcionista> RetornarEnderecos()
        {
            // Returns the list held inside, so changes the caller makes to it are what Salvar will
            // write.
            return _enderecosDepartamento;
        }
        #endregion

        public override void ExportarXml(string caminhoArquivo)
        {
            // A backslash and the fixed file name are appended to the folder path.
            caminhoArquivo += @"\" + NOME_ARQUIVO_XML;

            // _documento is set by both constructors, so the list is written even when it is
            // empty.
            if (_documento != null)
            {
                Serializador.SerializarXml<List<EnderecoDepartamentoAcionista>>(_enderecosDepartamento, caminhoArquivo);
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            //Concatena o nome do arquivo com o caminho passado
            if (!caminhoArquivo.Contains(".xml")) caminhoArquivo += @"\" + NOME_ARQUIVO_XML;

            // ImportarXmlQuadro passes a long here. A number above int.MaxValue, such as
            // 3000000000, makes int.Parse throw an OverflowException before anything is read.
            int idDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);
            IList<EnderecoDepartamentoAcionista> administradores = null;
            try
            {
                administradores = Serializador.DeserializarXml<List<EnderecoDepartamentoAcionista>>(caminhoArquivo);

                if (administradores != null)
                {
                    // The new document number is set before Salvar, because Salvar attaches
                    // _documento to each address.
                    _documento.NumeroSequencialDocumento = idDocumento;
                    foreach (var administrador in administradores)
                    {
                        administrador.DepartamentoAcionista.FormularioCadastral.Documento.NumeroSequencialDocumento = idDocumento;
                        // Each imported address has its action mark reset to Nenhuma.
                        administrador.TipoAcaoRealizada = TipoAcaoRealizada.Nenhuma;
                        // The addresses are appended to the list, not put in its place, so any
                        // addresses already held are saved again together with them.
                        _enderecosDepartamento.Add(administrador);
                    }

                    Salvar();
                }
                else
                {
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception)
            {
                throw;
            }

            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // All rows of the document are deleted first, and this data object is disposed before
            // ImportarXml saves the file's addresses.
            using (EnderecoDepartamentoAcionistaDados dados = new EnderecoDepartamentoAcionistaDados(Database, ASSINATURA_ENDERECO_DEPARTAMENTO_ACIONISTA))
            {
                dados.Excluir(numeroSequencialDocto);
            }

            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IList<Validador> VerificarErros()
        {
            // Every field gets its own try block, so one address can add several warnings and the
            // checks never stop at the first failure. The last argument of each Validador is the
            // code that method passes for that field.
            IList<Validador> lstValidador = new List<Validador>();

            foreach (var endereco in _enderecosDepartamento)
            {

                #region Endereco
                try
                {
                    _enderecoNegocio.AtribuirBairro(endereco.NomeBairro);
                }
                catch (Exception excecao)
                {
                    lstValidador.Add(new Validador(excecao.Message, TipodeExcecao.Aviso, "EndereçoDepartamentoAcionista", "4"));
                }
                try
                {
                    _enderecoNegocio.AtribuirDDDTelefone(endereco.NumeroDddTelefone);
                }
                catch (Exception excecao)
                {
                    lstValidador.Add(new Validador(excecao.Message, TipodeExcecao.Aviso, "EndereçoDepartamentoAcionista", "11"));
                }
                try
                {
                    _enderecoNegocio.AtribuirTelefone(endereco.NumeroTelefone);
                }
                catch (Exception excecao)
                {
                    lstValidador.Add(new Validador(excecao.Message, TipodeExcecao.Aviso, "EndereçoDepartamentoAcionista", "12"));
                }
                try
                {
                    _enderecoNegocio.AtribuirEmail(endereco.TextoEnderecoEmail);
                }
                catch (Exception excecao)
                {
                    lstValidador.Add(new Validador(excecao.Message, TipodeExcecao.Aviso, "EndereçoDepartamentoAcionista", "15"));
                }
                try
                {
                    _enderecoNegocio.AtribuirLogradouro(endereco.NomeLogradouro);
                }
                catch (Exception excecao)
                {
                    lstValidador.Add(new Validador(excecao.Message, TipodeExcecao.Aviso, "EndereçoDepartamentoAcionista", "2"));
                }
                try
                {
                    // For example, an address with CodigoPais equal to OPCAO_PAIS_BRASIL passes
                    // false, and any other country code passes true.
                    _enderecoNegocio.AtribuirMunicipio(endereco.CodigoCidade, !(endereco.CodigoPais.CodigoPais == EnderecoDepartamentoAcionistaNegocios.OPCAO_PAIS_BRASIL));
                }
                catch (Exception excecao)
                {
                    lstValidador.Add(new Validador(excecao.Message, TipodeExcecao.Aviso, "EndereçoDepartamentoAcionista", "10"));
                }
                try
                {
                    _enderecoNegocio.AtribuirPais(endereco.CodigoPais);
                }
                catch (Exception excecao)
                {
                    lstValidador.Add(new Validador(excecao.Message, TipodeExcecao.Aviso, "EndereçoDepartamentoAcionista", "11"));
                }
                try
                {
                    _enderecoNegocio.AtribuirSubTipoEndereco(endereco.SubTipoEndereco);
                }
                catch (Exception excecao)
                {
                    lstValidador.Add(new Validador(excecao.Message, TipodeExcecao.Aviso, "EndereçoDepartamentoAcionista", "1"));
                }
                try
                {
                    _enderecoNegocio.AtribuirUF(endereco.SiglaUnidadeFederativa, !(endereco.CodigoPais.CodigoPais == EnderecoDepartamentoAcionistaNegocios.OPCAO_PAIS_BRASIL));
                }
                catch (Exception excecao)
                {
                    lstValidador.Add(new Validador(excecao.Message, TipodeExcecao.Aviso, "EndereçoDepartamentoAcionista", "8"));
                }
                #endregion

            }

            return lstValidador;
        }

        /// <summary>
        /// Only empties the list when it has entries; nothing else is released, and a list given
        /// through AtribuirEnderecos is emptied for its caller too.
        /// </summary>
        public void Dispose()
        {
            if (_enderecosDepartamento != null)
            {
                if (_enderecosDepartamento.Count > 0)
                {
                    _enderecosDepartamento.Clear();
                }
            }
        }
    }
}
