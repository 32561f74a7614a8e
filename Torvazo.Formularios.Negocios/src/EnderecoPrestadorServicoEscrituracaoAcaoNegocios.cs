/*
 * Manages the list of EnderecoPrestadorServicoEscrituracaoAcao records for one prestador within
 * one document, and keeps that list and a Documento as state shared by all methods. The numbered
 * constructor loads the list through the data class and fills in missing state abbreviations and
 * municipality names from domain or auxiliary tables. Salvar writes each complete address through
 * EnderecoNegocios, then adds a link row unless an earlier entry already produced the same address
 * number. ImportarXml deserializes a list, moves it to a new document number, appends it and calls
 * Salvar. ImportarXmlQuadro first deletes the document's link rows. VerificarErros runs each field
 * through EnderecoNegocios setters and collects the exceptions as Validador entries.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;

using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    public class EnderecoPrestadorServicoEscrituracaoAcaoNegocios : NegociosBase
    {
        #region | Declarações

        //dados
        private const string ASSINATURA_ENDERECO_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS =
            "31B71B91-A888-4d48-ADDE-AFF3CE3F24A8";

        //guarda os endereços que estão sendo manipulados nesta instancia desta classe
        private List<EnderecoPrestadorServicoEscrituracaoAcao> _enderecosPrestador;

        //negocios
        private EnderecoNegocios _enderecoNegocio;
        
        //outras coisas
        private Documento _documento;

        //constantes
        private const string NOME_ARQUIVO_XML = "EnderecoPrestadorServicoEscrituracaoAcao.xml";
        /// <summary>
        /// Country code compared against in VerificarErros; any other code sends true as the second
        /// argument to AtribuirMunicipio and AtribuirUF.
        /// </summary>
        private const int OPCAO_PAIS_BRASIL = 31;
        #endregion

        #region | Construtores
        /// <summary>
        /// instancia a classe para manipular o endereço de um prestador de serviço de acao
        /// </summary>
        /// <param name="numeroDocumento"></param>
        /// <param name="numeroSequencialPrestadorServicoEscrituracaoAcao"></param>
        public EnderecoPrestadorServicoEscrituracaoAcaoNegocios(Int64 numeroDocumento, int numeroSequencialPrestadorServicoEscrituracaoAcao)
        {
            // The data object exists only while the list is read, and it is disposed before the
            // lookups below run.
            using (EnderecoPrestadorServicoEscrituracaoAcaoDados enderecoDados = new EnderecoPrestadorServicoEscrituracaoAcaoDados(Database, ASSINATURA_ENDERECO_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS))
            {
                _enderecosPrestador = new List<EnderecoPrestadorServicoEscrituracaoAcao>();
                _enderecosPrestador.AddRange(enderecoDados.Listar(numeroDocumento, numeroSequencialPrestadorServicoEscrituracaoAcao));
            }

            EstadoNegocios estado = new EstadoNegocios();
            MunicipioNegocios municipioNegocios = new MunicipioNegocios();
            foreach (EnderecoPrestadorServicoEscrituracaoAcao endereco in _enderecosPrestador)
            {
                // The state is looked up only when its abbreviation is empty. The domain table is
                // tried first by CodigoEstado, and the auxiliary table is used only when the
                // domain lookup returns null.
                if (String.IsNullOrEmpty(endereco.SiglaUnidadeFederativa.SiglaEstado))
                {
                    var opcaoEstado = estado.SelecionarTabelaDominio(endereco.SiglaUnidadeFederativa.CodigoEstado);

                    if (opcaoEstado != null)
                    {
                        endereco.SiglaUnidadeFederativa.SiglaEstado = opcaoEstado.SiglaOpcaoDominio;
                    }
                    else
                    {
                        // Replaces the whole SiglaUnidadeFederativa object with the
                        // auxiliary-table result rather than only setting its abbreviation; the
                        // empty abbreviation is passed along as it stands.
                        endereco.SiglaUnidadeFederativa = estado.SelecionarTabelaAuxiliar(endereco.SiglaUnidadeFederativa.CodigoEstado,
                                                                                           endereco.SiglaUnidadeFederativa.SiglaEstado);
                    }
                }

                // Same two-step lookup as for the state, keyed by CodigoMunicipio: the domain
                // description fills NomeMunicipio, otherwise the whole CodigoCidade object is
                // replaced from the auxiliary table.
                if (String.IsNullOrEmpty(endereco.CodigoCidade.NomeMunicipio))
                {
                    var opcaoMunicipio = municipioNegocios.SelecionarTabelaDominio(endereco.CodigoCidade.CodigoMunicipio);

                    if (opcaoMunicipio != null)
                    {
                        endereco.CodigoCidade.NomeMunicipio = opcaoMunicipio.DescricaoOpcaoDominio;
                    }
                    else
                    {
                        endereco.CodigoCidade = municipioNegocios.SelecionarTabelaAuxiliar(endereco.CodigoCidade.CodigoMunicipio,
                                                                                           endereco.CodigoCidade.NomeMunicipio);
                    }
                }
            }

            _enderecoNegocio = new EnderecoNegocios();
            _documento = new Documento();
            // This number is the one Salvar stamps on every address and Excluir uses to find link
            // rows.
            _documento.NumeroSequencialDocumento = numeroDocumento;
        }

        /// <summary>
        /// instancia a classe para manipular endereços de um prestador de serviço de acao
        /// </summary>
        public EnderecoPrestadorServicoEscrituracaoAcaoNegocios()
        {
            // No document number is assigned here, so Salvar and Excluir rely on whatever
            // Documento holds until ImportarXml sets it.
            _enderecoNegocio = new EnderecoNegocios();
            _documento = new Documento();
            _enderecosPrestador = new List<EnderecoPrestadorServicoEscrituracaoAcao>();
        }
        #endregion

        #region | Métodos

        /// <summary>
        /// salva os endereços do prestador de servico de escrituração de ações
        /// </summary>
        public void Salvar()
        {
            //instancia as classes de negocios e dados
            using (EnderecoPrestadorServicoEscrituracaoAcaoDados enderecoDados = new EnderecoPrestadorServicoEscrituracaoAcaoDados(Database, ASSINATURA_ENDERECO_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS))
            {
                //salva cada endereço
                if (_enderecosPrestador.Count > 0)
                {
                    // Tracks the index of the current entry. It is incremented for every entry,
                    // including skipped ones, so the inner loop below always compares against all
                    // earlier positions in the list.
                    int cont = 0;

                    foreach (EnderecoPrestadorServicoEscrituracaoAcao endereco in _enderecosPrestador)
                    {
                        // Entries with any null reference field, or with a street or district
                        // equal to the empty string, are skipped silently and are not written.
                        if (endereco != null &&
                            endereco.CodigoPais != null &&
                            endereco.CodigoCidade != null &&
                            endereco.SiglaUnidadeFederativa != null &&
                            endereco.TipoEndereco != null &&
                            endereco.SubTipoEndereco != null &&
                            endereco.NomeLogradouro != string.Empty &&
                            endereco.NomeBairro != string.Empty)
                        {
                            // Every saved address is pointed at the same shared _documento
                            // instance. This assumes PrestadorServicoEscrituracaoAcao and
                            // FormularioCadastral are not null on the entry.
                            endereco.PrestadorServicoEscrituracaoAcao.FormularioCadastral.Documento = _documento;

                            //salva o endereço na base
                            endereco.NumeroSequencialEndereco = _enderecoNegocio.Salvar(endereco);

                            //salva na tabela endereco_prestador_escriturador_acao
                            //se o endereço ja foi incluido nao incluir novamente!

                            bool incluir = true;

                            // Example: list [A, B, C] where saving C returns the same address
                            // number as A. When cont is 2, indices 0 and 1 are checked, A matches,
                            // and C gets no second link row, although the address save above still
                            // ran for C.
                            for (int i = 0; i < cont; i++)
                            {
                                if (endereco.NumeroSequencialEndereco ==
                                    _enderecosPrestador[i].NumeroSequencialEndereco)
                                {
                                    incluir = false;
                                    break;
                                }
                            }

                            if (incluir)
                            {
                                // Writes the link row between the address and the prestador.
                                enderecoDados.Salvar(endereco);
                            }
                        }
                        cont++;
                    }
                }
            }
        }

        /// <summary>
        /// exclui os endereços da base de dados que estão associados a este prestador de servicos
        /// </summary>
        /// <param name="prestador"></param>
        public void Excluir(PrestadorServicoEscrituracaoAcao prestador)
        {
            //instancia a classe de negocios e dados
            using (EnderecoPrestadorServicoEscrituracaoAcaoDados enderecoDados = new EnderecoPrestadorServicoEscrituracaoAcaoDados(Database, ASSINATURA_ENDERECO_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS))
            {
                // Removes the link rows for this prestador under _documento's number; the address
                // rows themselves stay, as the note below says.
                enderecoDados.Excluir(prestador.NumeroSequencialPrestadorServicoEscrituracaoAcao,
                                      _documento.NumeroSequencialDocumento);

                //não apaga fisicamente da tabela tg_endereco, para que seja feita a associação desse endereço a outro quadro!
            }
        }

        /// <summary>
        /// atribui uma lista  de endereços ao prestador de servivos de escrituracao e acoes
        /// </summary>
        /// <param name="enderecos"></param>
        public void AtribuirEnderecos(List<EnderecoPrestadorServicoEscrituracaoAcao> enderecos)
        {
            // Null or empty input is rejected with this message key, and the previous list is
            // kept.
            if (enderecos == null || enderecos.Count < 1)
            {
                throw new ValorInvalidoExcecao("ENDERECOS_PRESTADOR_ACIONISTA_INVALIDO");
            }

            //sobreescreve o que tiver dentro
            _enderecosPrestador = enderecos;
        }

        /// <summary>
        /// esvazia a lista de endereços que tiver carregada na classe;
        /// </summary>
        public void ExcluirEnderecos()
        {
            // Clears the held list in place; if it came from AtribuirEnderecos, the caller's list
            // is emptied as well.
            _enderecosPrestador.Clear();
        }

        /// <summary>
        /// Retorna os endereços atribuídos nesta instância da classe
        /// </summary>
        /// <returns></returns>
        public List<EnderecoPrestadorServicoEscrituracaoAcao> RetornarEnderecos()
        {
            // Returns the live list, so changes made by the caller affect what Salvar and
            // ExportarXml use.
            return _enderecosPrestador;
        }

        /// <summary>
        /// exporta os endereços para o formato Xml
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // The argument is treated as a folder: a backslash and the fixed file name are
            // appended.
            caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
            if (_documento != null)
            {
                // The whole list is serialized, including entries that Salvar would skip as
                // incomplete.
                Serializador.SerializarXml(_enderecosPrestador, caminhoArquivo);
            }
        }

        /// <summary>
        /// importa os endereços a partir do Xml
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="parametros"></param>
        /// <returns></returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // Any path containing ".xml" anywhere is used as given; anything else is treated as a
            // folder and gets the fixed file name.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;

            // The first parameter is formatted as text and parsed as an int with Idioma.Cultura.
            // An Int64 above Int32.MaxValue, such as one passed from ImportarXmlQuadro, makes the
            // parse throw an OverflowException.
            int novoNumeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);
            IList<EnderecoPrestadorServicoEscrituracaoAcao> enderecos = null;

            try
            {
                enderecos = Serializador.DeserializarXml
                    <List<EnderecoPrestadorServicoEscrituracaoAcao>>(caminhoArquivo);

                if (enderecos != null)
                {
                    // The shared _documento is renumbered before the loop, so Salvar stamps the
                    // new number on every entry.
                    _documento.NumeroSequencialDocumento = novoNumeroSequencialDocumento;

                    foreach (EnderecoPrestadorServicoEscrituracaoAcao endereco in enderecos)
                    {
                        // The document inside each address and _documento both get the new
                        // number, and Salvar then sets each address's document to _documento.
                        endereco.PrestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento = novoNumeroSequencialDocumento;
                        // Each imported address has its action marker reset to Nenhuma before it
                        // is saved.
                        endereco.TipoAcaoRealizada = TipoAcaoRealizada.Nenhuma;

                        // Imported entries are appended, not swapped in: addresses already loaded
                        // by the constructor are also passed through Salvar again and go through
                        // the duplicate check with the new ones.
                        _enderecosPrestador.Add(endereco);
                    }

                    Salvar();
                }
                else
                {
                    // A null result from deserialization becomes this exception, and the catch
                    // below rethrows every exception unchanged.
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception)
            {
                throw;
            }

            // Returns null whenever the import completes without throwing.
            return null;
        }


        /// <summary>
        /// exclui os endereços do documento e os importa novamente a partir do Xml
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="numeroSequencialDocto"></param>
        /// <returns></returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, Int64 numeroSequencialDocto)
        {
            using (EnderecoPrestadorServicoEscrituracaoAcaoDados importarXMLDadosPrestServicoAcao = new EnderecoPrestadorServicoEscrituracaoAcaoDados(Database, ASSINATURA_ENDERECO_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS))
            {
                // Deletes all link rows for the document before re-importing, so the import does
                // not add to old rows.
                importarXMLDadosPrestServicoAcao.Excluir(numeroSequencialDocto);
            }

            // The Int64 document number is boxed into the parameter array that ImportarXml parses
            // as an int.
            return ImportarXml(caminhoArquivo, new object[] { numeroSequencialDocto });
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, Int64 numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// verifica os erros dos endereços
        /// </summary>
        /// <returns></returns>
        public override IList<Validador> VerificarErros()
        {
            // Each field is checked in its own try block, so one failing field does not stop the
            // checks that follow. Each error is recorded with the exception message and a field
            // code string.
            IList<Validador> validatorList = new List<Validador>();

            foreach (EnderecoPrestadorServicoEscrituracaoAcao endereco in _enderecosPrestador)
            {
                //bairro
                try
                {
                    _enderecoNegocio.AtribuirBairro(endereco.NomeBairro);
                }
                catch (Exception ex)
                {
                    validatorList.Add(new Validador(ex.Message, TipodeExcecao.Erro, "EndereçoPrestadorServicoEscrituracaoAcao", "4"));
                }

                try
                {
                    _enderecoNegocio.AtribuirDDDTelefone(endereco.NumeroDddTelefone);
                }
                catch (Exception ex)
                {
                    validatorList.Add(new Validador(ex.Message, TipodeExcecao.Erro, "EndereçoPrestadorServicoEscrituracaoAcao", "11"));
                }

                try
                {
                    _enderecoNegocio.AtribuirTelefone(endereco.NumeroTelefone);
                }
                catch (Exception ex)
                {
                    validatorList.Add(new Validador(ex.Message, TipodeExcecao.Erro, "EndereçoPrestadorServicoEscrituracaoAcao", "12"));
                }

                try
                {
                    _enderecoNegocio.AtribuirEmail(endereco.TextoEnderecoEmail);
                }
                catch (Exception ex)
                {
                    validatorList.Add(new Validador(ex.Message, TipodeExcecao.Erro, "EndereçoPrestadorServicoEscrituracaoAcao", "15"));
                }

                try
                {
                    _enderecoNegocio.AtribuirLogradouro(endereco.NomeLogradouro);
                }
                catch (Exception ex)
                {
                    validatorList.Add(new Validador(ex.Message, TipodeExcecao.Erro, "EndereçoPrestadorServicoEscrituracaoAcao", "2"));
                }

                try
                {
                    // The second argument is true for any country other than OPCAO_PAIS_BRASIL. A
                    // null CodigoPais throws inside this try, so it is recorded as an error for
                    // code "10" instead of escaping.
                    _enderecoNegocio.AtribuirMunicipio(endereco.CodigoCidade, 
                                                       endereco.CodigoPais.CodigoPais != OPCAO_PAIS_BRASIL);
                }
                catch (Exception ex)
                {
                    validatorList.Add(new Validador(ex.Message, TipodeExcecao.Erro, "EndereçoPrestadorServicoEscrituracaoAcao", "10"));
                }

                try
                {
                    _enderecoNegocio.AtribuirPais(endereco.CodigoPais);
                }
                catch (Exception ex)
                {
                    validatorList.Add(new Validador(ex.Message, TipodeExcecao.Erro, "EndereçoPrestadorServicoEscrituracaoAcao", "11"));
                }

                try
                {
                    _enderecoNegocio.AtribuirSubTipoEndereco(endereco.SubTipoEndereco);
                }
                catch (Exception ex)
                {
                    validatorList.Add(new Validador(ex.Message, TipodeExcecao.Erro, "EndereçoPrestadorServicoEscrituracaoAcao", "1"));
                }

                try
                {
                    // Uses the same country test as the municipality check; here an exception is
                    // recorded under code "8".
                    _enderecoNegocio.AtribuirUF(endereco.SiglaUnidadeFederativa,
                                                endereco.CodigoPais.CodigoPais != OPCAO_PAIS_BRASIL);
                }
                catch (Exception ex)
                {
                    validatorList.Add(new Validador(ex.Message, TipodeExcecao.Erro, "EndereçoPrestadorServicoEscrituracaoAcao", "8"));
                }
            }

            // The list is empty when there are no addresses or when every setter accepted its
            // value.
            return validatorList;
        }

        /// <summary>
        /// Limpa os objetos que foram instanciados ou atribuidos na classe
        /// </summary>
        public void Dispose()
        {
            // Only empties the held list; the EnderecoNegocios and Documento instances are left as
            // they are.
            if (_enderecosPrestador != null)
            {
                if (_enderecosPrestador.Count > 0)
                {
                    _enderecosPrestador.Clear();
                }
            }
        }
        #endregion
    }
}
