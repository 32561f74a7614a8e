/*
 * Keeps, checks and stores the service providers attached to one document, each provider row
 * carrying its own list of addresses. A numbered constructor loads the document, the cadastral
 * form's flag saying whether providers exist, and every provider with its addresses from the
 * database. The screen then selects a row, sends field values through the Atribuir setters, which
 * validate them and write into the current row, and commits the row back to the list with
 * AdicionarNaLista. Salvar writes each row with its person record and addresses, runs queued
 * deletions and reloads the list. XML export and import, reuse of an older document's providers,
 * and VerificarErros all work on this same state; VerificarErros replays each row through the
 * setters to collect messages.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Dados;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Database, the Documento property and the export, import and validation overrides used below
    /// come from NegociosBase.
    /// </summary>
    public class PrestadorServicoEscrituracaoAcaoNegocios : NegociosBase
    {
        #region VariaveisPrivadas

        /// <summary>
        /// Shared person handler: the name and identification setters fill it while a row is
        /// edited, and Salvar refills it for each row in turn to store the person and obtain the
        /// row's identification code.
        /// </summary>
        private PessoaNegocios _pessoaNegocios = new PessoaNegocios();
        /// <summary>
        /// Document whose providers this instance handles. Salvar, VerificarErros and the address
        /// deletion read it; ReaproveitarFormularioCadastral and ImportarXml replace it with the
        /// target document. It stays zero when the parameterless constructor is used.
        /// </summary>
        private long _numeroSequencialDocumento = 0;
        /// <summary>
        /// Index in the provider list of the row being edited, or -1 for a new row.
        /// AdicionarNaLista appends when it is negative and overwrites at this index otherwise. The
        /// overlap loops in the date setters skip this index so a row is never compared with
        /// itself.
        /// </summary>
        private int _linhaSelecionada = -1;
        /// <summary>
        /// Index of the address being edited in the current row's address list; -1 means a new
        /// address that AdicionarEnderecoLista appends.
        /// </summary>
        private int _linhaSelecionadaEndereco = -1;
        /// <summary>
        /// True unless the cadastral form says no provider exists or no form is found. When false,
        /// the name, identification and date rules are relaxed, Salvar writes no rows and only runs
        /// queued deletions, and VerificarErros returns a single message.
        /// </summary>
        private bool _indicadorExistePrestador = true;
        /// <summary>
        /// Set by ImportarXml when the target document already has a delivery protocol; Salvar then
        /// leaves the reference date and version of new rows as they came from the file.
        /// </summary>
        private bool _importandoDocumentoEntregue = false;

        /// <summary>
        /// Only the numbered constructors set this. The start date setter reads the company's
        /// constitution date from it whenever a non-blank start date is given.
        /// </summary>
        private FormularioCadastralNegocios _formularioCadastralNegocios;

        private EnderecoNegocios _enderecoNegocio;
        private EnderecoPrestadorServicoEscrituracaoAcaoNegocios _enderecoPrestadorNegocios;

        /// <summary>
        /// All providers of the document as held in memory. Screens, validation, export and Salvar
        /// all work on this list rather than on the database.
        /// </summary>
        private List<PrestadorServicoEscrituracaoAcao> _prestadoresServicoEscrituracaoAcao = new List<PrestadorServicoEscrituracaoAcao>();
        /// <summary>
        /// Row being edited. After AtribuirLinhaSelecionada picks an existing row, this is the same
        /// object as the list entry, so setter calls change the list at once. For a new row it is a
        /// fresh object that reaches the list only through AdicionarNaLista.
        /// </summary>
        private PrestadorServicoEscrituracaoAcao _prestadorServicoEscrituracaoAcao = new PrestadorServicoEscrituracaoAcao();
        /// <summary>
        /// Stored rows removed on screen, each keyed only by document and provider number. Salvar
        /// deletes them from the database and then starts a new empty queue.
        /// </summary>
        private List<PrestadorServicoEscrituracaoAcao> _prestadoresServicoEscrituracaoAcaoExclusao = new List<PrestadorServicoEscrituracaoAcao>();
        /// <summary>
        /// Address being edited: either taken from the current row by
        /// AtribuirLinhaSelecionadaEndereco or built by AtribuirEndereco.
        /// </summary>
        private EnderecoPrestadorServicoEscrituracaoAcao _enderecoPrestador;
        /// <summary>
        /// Document record whose reference date and version number are stamped on new rows, and
        /// which Salvar assigns to every row's form before storing it.
        /// </summary>
        private Documento _documento = new Documento();
        /// <summary>
        /// True while ImportarXml runs; Salvar then keeps the cadastral form's existence flag as
        /// stored instead of writing _indicadorExistePrestador over it.
        /// </summary>
        private bool _importando = false;

        /// <summary>
        /// File name joined to the folder given to ExportarXml and, when the path has no .xml in
        /// it, to the path given to ImportarXml.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "PrestadoresServico.xml";
        /// <summary>
        /// Signature strings passed, together with Database, to the constructor of each data access
        /// object; each table's data object gets its own constant.
        /// </summary>
        private const string ASSINATURA_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS = "09B98EBE-B918-4988-8164-AAB359F2CE68";
        private const string ASSINATURA_ENDERECO_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS = "31B71B91-A888-4d48-ADDE-AFF3CE3F24A8";
        private const string ASSINATURA_FORMULARIO_CADASTRAL = "E3BC677D-5911-4605-9B25-D00338E37E50";
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        /// <summary>
        /// Compared with an address's country code during validation; the comparison result is
        /// passed to AtribuirMunicipio and AtribuirUF.
        /// </summary>
        private const int OPCAO_PAIS_BRASIL = 31;
        #endregion

        #region Construtores

        /// <summary>
        /// Leaves both lists empty, the document number at zero and _formularioCadastralNegocios
        /// null. It suits calls that take the document number as an argument, such as
        /// CarregarListaTela and BuscarQuantidadeRegistros.
        /// </summary>
        public PrestadorServicoEscrituracaoAcaoNegocios()
        {
        }

        /// <summary>
        /// Loads everything for one document in a fixed order: the document record, the existence
        /// flag, the provider rows, each row's addresses with their place names, and last the
        /// cadastral-form handler used by the start date check. The onlyEnet flag is passed on only
        /// to the document and cadastral-form lookups.
        /// </summary>
        public PrestadorServicoEscrituracaoAcaoNegocios(long numeroSequencialDocumento, bool onlyEnet)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;

            DocumentoNegocios documentoNegocio = new DocumentoNegocios();
            _documento = documentoNegocio.Selecionar(_numeroSequencialDocumento, onlyEnet);

            using(FormularioCadastralDados dadosFormCadastral = new FormularioCadastralDados(Database,ASSINATURA_FORMULARIO_CADASTRAL))
            {
               FormularioCadastral fc = dadosFormCadastral.Selecionar(numeroSequencialDocumento);
               // A missing cadastral form counts as no provider, which relaxes the setters and
               // makes VerificarErros stop after one message.
               if (fc == null)
               {
                   _indicadorExistePrestador = false;
               }
               else
               {
                   _indicadorExistePrestador = fc.IndicadorExistenciaPrestadorServico;
               }
             }

            // Rows are read into the list first, so the loop below can fetch addresses by each
            // row's own numbers.
            using (PrestadorServicoEscrituracaoAcaoDados dados = new PrestadorServicoEscrituracaoAcaoDados(Database, ASSINATURA_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS))
            {
                _prestadoresServicoEscrituracaoAcao.AddRange(dados.Listar(numeroSequencialDocumento));
            }

            foreach(PrestadorServicoEscrituracaoAcao prest in _prestadoresServicoEscrituracaoAcao)
            {
                // One data object per provider; its addresses are looked up by the row's own
                // document number and provider number.
                using (EnderecoPrestadorServicoEscrituracaoAcaoDados dadosEnd = new EnderecoPrestadorServicoEscrituracaoAcaoDados(Database, ASSINATURA_ENDERECO_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS))
                {
                    foreach (EnderecoPrestadorServicoEscrituracaoAcao end in dadosEnd.Listar(prest.FormularioCadastral.Documento.NumeroSequencialDocumento, prest.NumeroSequencialPrestadorServicoEscrituracaoAcao))
                    {
                        #region Pais

                        // Each address holds codes for country, state and city; their names are
                        // filled in here. The auxiliary table is used when the address's flag for
                        // that place is set, the main tables otherwise. Country runs first because
                        // the state lookup needs the country code, and the state before the city
                        // for the same reason.
                        if (end.IndicadorUtilizacaoAuxiliarPais)
                        {
                            PaisNegocios paisNegocios = new PaisNegocios();
                            Pais pais = new Pais();
                            // Auxiliary lookups pass the code with an empty name. A code that is
                            // no longer found replaces the place with a blank object, so no name
                            // from a stale code is shown.
                            pais = paisNegocios.SelecionarTabelaAuxiliar(end.CodigoPais.CodigoPais, "");
                            if (pais != null)
                            {
                                end.CodigoPais.NomePais = pais.NomePais;
                            }
                            else
                            {
                                end.CodigoPais = new Pais();
                            }
                        }
                        else
                        {
                            PaisNegocios paisNegocios = new PaisNegocios();
                            Pais pais = new Pais();
                            pais = paisNegocios.RecuperarPais(end.CodigoPais.CodigoPais);
                            end.CodigoPais.NomePais = pais.NomePais;
                        }

                        #endregion

                        #region Estado

                        if (end.IndicadorUtilizacaoAuxiliarUnidadeFederativa)
                        {
                            EstadoNegocios estadoNegocios = new EstadoNegocios();
                            Estado estado = new Estado();
                            estado = estadoNegocios.SelecionarTabelaAuxiliar(end.SiglaUnidadeFederativa.CodigoEstado, "");
                            if (estado != null)
                            {
                                end.SiglaUnidadeFederativa.NomeEstado = estado.NomeEstado;
                                end.SiglaUnidadeFederativa.SiglaEstado = estado.SiglaEstado;
                            }
                            else
                            {
                                end.SiglaUnidadeFederativa = new Estado();
                            }
                        }
                        else
                        {
                            EstadoNegocios estadoNegocios = new EstadoNegocios();
                            Estado estado = new Estado();
                            // Main-table states are looked up by state code within the address's
                            // country, so the country resolved just above decides which state a
                            // code means.
                            estado = estadoNegocios.RecuperarEstado(end.SiglaUnidadeFederativa.CodigoEstado, end.CodigoPais.CodigoPais);
                            if (estado != null)
                            {
                                end.SiglaUnidadeFederativa.NomeEstado = estado.NomeEstado;
                                end.SiglaUnidadeFederativa.SiglaEstado = estado.SiglaEstado;
                            }
                            else
                            {
                                end.SiglaUnidadeFederativa = new Estado();
                            }
                        }

                        #endregion

                        #region Municipio

                        if (end.IndicadorUtilizacaoAuxiliarCidade)
                        {
                            MunicipioNegocios municipioNegocios = new MunicipioNegocios();
                            Municipio municipio = new Municipio();
                            municipio = municipioNegocios.SelecionarTabelaAuxiliar(end.CodigoCidade.CodigoMunicipio, "");
                            if (municipio != null)
                            {
                                end.CodigoCidade.NomeMunicipio = municipio.NomeMunicipio;
                            }
                            else
                            {
                                end.CodigoCidade = new Municipio();
                            }
                        }
                        else
                        {
                            MunicipioNegocios municipioNegocios = new MunicipioNegocios();
                            Municipio municipio = new Municipio();
                            // The city is resolved within the state found just above; if that
                            // state was replaced by a blank object, the blank object's code is
                            // what gets passed here.
                            municipio = municipioNegocios.RecuperarMunicipio(end.CodigoCidade.CodigoMunicipio, end.SiglaUnidadeFederativa.CodigoEstado);
                            if (municipio != null)
                            {
                                end.CodigoCidade.NomeMunicipio = municipio.NomeMunicipio;
                            }
                            else
                            {
                                end.CodigoCidade = new Municipio();
                            }
                        }

                        #endregion


                        // Addresses are attached to the row only after their names are filled, so
                        // screens reading the list see complete places.
                        prest.EnderecosPrestadorServicoEscrituracaoAcao.Add(end);
                    }
                }
            
            }
            // Built last from the same document number; this class keeps it only to read the
            // constitution date when a start date is set.
            _formularioCadastralNegocios = new FormularioCadastralNegocios(numeroSequencialDocumento,onlyEnet);
        }

        /// <summary>
        /// Same loading sequence as the constructor above, calling the document and cadastral-form
        /// lookups without the onlyEnet argument.
        /// </summary>
        public PrestadorServicoEscrituracaoAcaoNegocios(long numeroSequencialDocumento)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;

            DocumentoNegocios documentoNegocio = new DocumentoNegocios();
            _documento = documentoNegocio.Selecionar(_numeroSequencialDocumento);

            using (FormularioCadastralDados dadosFormCadastral = new FormularioCadastralDados(Database, ASSINATURA_FORMULARIO_CADASTRAL))
            {
                FormularioCadastral fc = dadosFormCadastral.Selecionar(numeroSequencialDocumento);
                if (fc == null)
                {
                    _indicadorExistePrestador = false;
                }
                else
                {
                    _indicadorExistePrestador = fc.IndicadorExistenciaPrestadorServico;
                }
            }

            using (PrestadorServicoEscrituracaoAcaoDados dados = new PrestadorServicoEscrituracaoAcaoDados(Database, ASSINATURA_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS))
            {
                _prestadoresServicoEscrituracaoAcao.AddRange(dados.Listar(numeroSequencialDocumento));
            }

            foreach (PrestadorServicoEscrituracaoAcao prest in _prestadoresServicoEscrituracaoAcao)
            {
                using (EnderecoPrestadorServicoEscrituracaoAcaoDados dadosEnd = new EnderecoPrestadorServicoEscrituracaoAcaoDados(Database, ASSINATURA_ENDERECO_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS))
                {
                    foreach (EnderecoPrestadorServicoEscrituracaoAcao end in dadosEnd.Listar(prest.FormularioCadastral.Documento.NumeroSequencialDocumento, prest.NumeroSequencialPrestadorServicoEscrituracaoAcao))
                    {
                        #region Pais
                        if (end.IndicadorUtilizacaoAuxiliarPais)
                        {
                            PaisNegocios paisNegocios = new PaisNegocios();
                            Pais pais = new Pais();
                            pais = paisNegocios.SelecionarTabelaAuxiliar(end.CodigoPais.CodigoPais, "");
                            if (pais != null)
                            {
                                end.CodigoPais.NomePais = pais.NomePais;
                            }
                            else
                            {
                                end.CodigoPais = new Pais();
                            }
                        }
                        else
                        {
                            PaisNegocios paisNegocios = new PaisNegocios();
                            Pais pais = new Pais();
                            pais = paisNegocios.RecuperarPais(end.CodigoPais.CodigoPais);
                            end.CodigoPais.NomePais = pais.NomePais;
                        }
                        #endregion

                        #region Estado

                        if (end.IndicadorUtilizacaoAuxiliarUnidadeFederativa)
                        {
                            EstadoNegocios estadoNegocios = new EstadoNegocios();
                            Estado estado = new Estado();
                            estado = estadoNegocios.SelecionarTabelaAuxiliar(end.SiglaUnidadeFederativa.CodigoEstado, "");
                            if (estado != null)
                            {
                                end.SiglaUnidadeFederativa.NomeEstado = estado.NomeEstado;
                                end.SiglaUnidadeFederativa.SiglaEstado = estado.SiglaEstado;
                            }
                            else
                            {
                                end.SiglaUnidadeFederativa = new Estado();
                            }
                        }
                        else
                        {
                            EstadoNegocios estadoNegocios = new EstadoNegocios();
                            Estado estado = new Estado();
                            estado = estadoNegocios.RecuperarEstado(end.SiglaUnidadeFederativa.CodigoEstado, end.CodigoPais.CodigoPais);
                            if (estado != null)
                            {
                                end.SiglaUnidadeFederativa.NomeEstado = estado.NomeEstado;
                                end.SiglaUnidadeFederativa.SiglaEstado = estado.SiglaEstado;
                            }
                            else
                            {
                                end.SiglaUnidadeFederativa = new Estado();
                            }
                        }
                        #endregion

                        #region Municipio

                        if (end.IndicadorUtilizacaoAuxiliarCidade)
                        {
                            MunicipioNegocios municipioNegocios = new MunicipioNegocios();
                            Municipio municipio = new Municipio();
                            municipio = municipioNegocios.SelecionarTabelaAuxiliar(end.CodigoCidade.CodigoMunicipio, "");
                            if (municipio != null)
                            {
                                end.CodigoCidade.NomeMunicipio = municipio.NomeMunicipio;
                            }
                            else
                            {
                                end.CodigoCidade = new Municipio();
                            }
                        }
                        else
                        {
                            MunicipioNegocios municipioNegocios = new MunicipioNegocios();
                            Municipio municipio = new Municipio();
                            municipio = municipioNegocios.RecuperarMunicipio(end.CodigoCidade.CodigoMunicipio, end.SiglaUnidadeFederativa.CodigoEstado);
                            if (municipio != null)
                            {
                                end.CodigoCidade.NomeMunicipio = municipio.NomeMunicipio;
                            }
                            else
                            {
                                end.CodigoCidade = new Municipio();
                            }
                        }
                        #endregion


                        prest.EnderecosPrestadorServicoEscrituracaoAcao.Add(end);
                    }
                }

            }
            _formularioCadastralNegocios = new FormularioCadastralNegocios(numeroSequencialDocumento);
        }

        #endregion

        #region Implementacoes

        /// <summary>
        /// Returns every legal-entity person known to PessoaNegocios, the only person type the
        /// identification setter stores for a provider. The filter runs in memory over the full
        /// list returned by Pessoas.
        /// </summary>
        public IList<Pessoa> ListarPessoas()
        {
            List<Pessoa> pessoas = new List<Pessoa>();
            pessoas.AddRange(new PessoaNegocios().Pessoas());

            List<Pessoa> lista = pessoas.FindAll(delegate(Pessoa p) { return p.TipoPessoa == TipoPessoa.Juridica; });
            
            return lista;            
        }
        
        /// <summary>
        /// Reads the rows for the given document straight from the database, ignoring the in-memory
        /// list and any unsaved edits.
        /// </summary>
        public IList<PrestadorServicoEscrituracaoAcao> CarregarListaTela(long numeroSequencialDocumento)
        {
            try
            {
                using (PrestadorServicoEscrituracaoAcaoDados dados = new PrestadorServicoEscrituracaoAcaoDados(Database, ASSINATURA_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS))
                {
                    return dados.CarregarListaTela(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Hands out the list field itself, so a caller that adds or removes items changes the
        /// state that Salvar and VerificarErros work on.
        /// </summary>
        public List<PrestadorServicoEscrituracaoAcao> RetornarListaPrestadores()
        {
            try
            {
                return _prestadoresServicoEscrituracaoAcao ;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Reads stored addresses directly from the database; unlike the constructors, it does not
        /// fill in country, state or city names.
        /// </summary>
        public IList<EnderecoPrestadorServicoEscrituracaoAcao> ListarEnderecos(long numeroSequencialDocumento, int numeroSequencialPrestadorServicoEscrituracaoAcao)
        {
            EnderecoPrestadorServicoEscrituracaoAcaoDados enderecoPrestadorServicoEscrituracaoAcaoDados = new EnderecoPrestadorServicoEscrituracaoAcaoDados(Database, ASSINATURA_ENDERECO_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS);
            return enderecoPrestadorServicoEscrituracaoAcaoDados.Listar(numeroSequencialDocumento, numeroSequencialPrestadorServicoEscrituracaoAcao);
        }

        /// <summary>
        /// Replaces the current row's addresses with the given ones. An empty list is refused with
        /// CAMPO_NAO_PREENCHIDO, which VerificarErros reports for a row without addresses.
        /// </summary>
        public void AttribuirListaEnderecos(IList<EnderecoPrestadorServicoEscrituracaoAcao> enderecosPrestadorServicoEscrituracaoAcao)
        {
            if (enderecosPrestadorServicoEscrituracaoAcao.Count <= 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            }

            // VerificarErros passes the current row's own address list here, so the list is copied
            // first; clearing and refilling the same list without the copy would leave it empty.
            List<EnderecoPrestadorServicoEscrituracaoAcao> enderecosCopia = new List<EnderecoPrestadorServicoEscrituracaoAcao>(enderecosPrestadorServicoEscrituracaoAcao);

            //limpar a lista de endereco que carrega no caso de alteracao
            _prestadorServicoEscrituracaoAcao.EnderecosPrestadorServicoEscrituracaoAcao.Clear();

            foreach (EnderecoPrestadorServicoEscrituracaoAcao enderecoPrestadorServicoEscrituracaoAcao in enderecosCopia)
            {
                // The copy keeps the original order while each address goes back through the
                // entity's AdicionarEndereco.
                _prestadorServicoEscrituracaoAcao.AdicionarEndereco(enderecoPrestadorServicoEscrituracaoAcao);
            }
        }

        /// <summary>
        /// Selects a row for editing. An index of zero or more makes the current row the list entry
        /// itself; a negative index starts a new empty row. With an empty list, the index is reset
        /// to -1 but the current row is left as it was.
        /// </summary>
        public void AtribuirLinhaSelecionada(int linha)
        {
            _linhaSelecionada = linha;

            if (_linhaSelecionada >= 0)
            {
                if (_prestadoresServicoEscrituracaoAcao.Count > 0)
                {
                    _prestadorServicoEscrituracaoAcao = _prestadoresServicoEscrituracaoAcao[_linhaSelecionada];
                }
                else
                {
                    _linhaSelecionada = -1;
                }

            }
            else
            {
                _prestadorServicoEscrituracaoAcao = new PrestadorServicoEscrituracaoAcao();
            }
        }

        /// <summary>
        /// When the current row has no addresses, searches the list for the row with the given
        /// document and provider numbers and returns that row's addresses. Otherwise the current
        /// row's addresses are returned and the arguments are ignored. If no row matches, the
        /// current row's empty list comes back.
        /// </summary>
        public IList<EnderecoPrestadorServicoEscrituracaoAcao> RetornarListaEnderecos(long numeroSequencialDocumento, int numeroSequencialPrestadorServicoEscrituracaoAcao)
        {
            if (_prestadorServicoEscrituracaoAcao.EnderecosPrestadorServicoEscrituracaoAcao.Count == 0)
            {
                foreach (PrestadorServicoEscrituracaoAcao prestador in _prestadoresServicoEscrituracaoAcao)

                    if (prestador.FormularioCadastral.Documento.NumeroSequencialDocumento == numeroSequencialDocumento &&
                        prestador.NumeroSequencialPrestadorServicoEscrituracaoAcao == numeroSequencialPrestadorServicoEscrituracaoAcao)
                    {
                        return prestador.EnderecosPrestadorServicoEscrituracaoAcao;
                    }
            }

            return _prestadorServicoEscrituracaoAcao.EnderecosPrestadorServicoEscrituracaoAcao;
        }

        /// <summary>
        /// Removes the first address of the current row whose back reference points to the given
        /// document and provider number.
        /// </summary>
        public void ExcluirEnderecoListaEnderecos(long numeroSequencialDocumento, int numeroSequencialPrestadorServicoEscrituracaoAcao)
        {
            foreach (EnderecoPrestadorServicoEscrituracaoAcao enderecoPrestadorServicoEscrituracaoAcao in _prestadorServicoEscrituracaoAcao.EnderecosPrestadorServicoEscrituracaoAcao)
            {
                if (enderecoPrestadorServicoEscrituracaoAcao.PrestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento == numeroSequencialDocumento &&
                    enderecoPrestadorServicoEscrituracaoAcao.PrestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao == numeroSequencialPrestadorServicoEscrituracaoAcao)
                {
                    _prestadorServicoEscrituracaoAcao.EnderecosPrestadorServicoEscrituracaoAcao.Remove(enderecoPrestadorServicoEscrituracaoAcao);
                    // Stopping right after Remove is required: moving on in a foreach over a
                    // List<T> that has just changed throws InvalidOperationException.
                    break;
                }
            }
        }

        /// <summary>
        /// Sets the handler's own document number, which Salvar, VerificarErros and the address
        /// deletion read, not the number stored on the current row.
        /// </summary>
        public void AtribuirNumeroSequencialDocumentoParaExiste(long numeroSequencialDocumento)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
        }

        public long RetornarNumeroSequencialDocumentoParaExiste()
        {
            return _numeroSequencialDocumento;
        }

        /// <summary>
        /// Writes the document number on the current row's form, unlike
        /// AtribuirNumeroSequencialDocumentoParaExiste, which sets the handler's own number.
        /// </summary>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            _prestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
        }

        public long RetornarNumeroSequencialDocumento()
        {
            return _prestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento;
        }

        public void AtribuirNumeroSequencialPrestadorServicoEscrituracaoAcao(int numeroSequencialPrestadorServicoEscrituracaoAcao)
        {
            _prestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao = numeroSequencialPrestadorServicoEscrituracaoAcao;
        }

        public int RetornarNumeroSequencialPrestadorServicoEscrituracaoAcao()
        {
            return _prestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao;
        }

        /// <summary>
        /// Switches the relaxed mode on or off; Salvar writes this value to the cadastral form
        /// unless an import is running.
        /// </summary>
        public void AtribuirIndicadorExistePrestador(bool indicadorExistePrestador)
        {
            _indicadorExistePrestador = indicadorExistePrestador;
        }

        public bool RetornarIndicadorExistePrestador()
        {
            return _indicadorExistePrestador;
        }

        /// <summary>
        /// A null argument makes Value throw InvalidOperationException; VerificarErros catches it
        /// and reports the field.
        /// </summary>
        public void AtribuirCodigoIdentificacaoPrestadorServicoEscrituracaoAcao(int? codigoIdentificacaoPrestadorServicoEscrituracaoAcao)
        {
            _prestadorServicoEscrituracaoAcao.CodigoIdentificacaoPrestadorServicoEscrituracaoAcao = new int? (codigoIdentificacaoPrestadorServicoEscrituracaoAcao.Value);
        }

        public int? RetornarCodigoIdentificacaoPrestadorServicoEscrituracaoAcao()
        {
            return _prestadorServicoEscrituracaoAcao.CodigoIdentificacaoPrestadorServicoEscrituracaoAcao;
        }

        /// <summary>
        /// Parses and checks a start date typed as text, then stores it on the current row. Blank
        /// text gives DateTime.MinValue, meaning no date, and unparsable text gives DATA_INVALIDA.
        /// With providers present a future date is refused; any set date before the company's
        /// constitution date is refused; and the date may not fall on a boundary or strictly inside
        /// another row's period.
        /// </summary>
        public void AtribuirDataInicioPrestacaoServicoEscrituracaoAcao(string data)
        {
            DateTime dataInicioPrestacaoServicoEscrituracaoAcao = new DateTime();
            dataInicioPrestacaoServicoEscrituracaoAcao = DateTime.MinValue;

            // Removing the slashes lets a masked field holding only separators and spaces count as
            // blank.
            if (!String.IsNullOrEmpty(data.Replace("/","").Trim()))
            {
                try
                {
                    // Idioma.Cultura decides how day, month and year are read from the text.
                    dataInicioPrestacaoServicoEscrituracaoAcao = DateTime.Parse(data, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }

            }
            // Future start dates are accepted only when no provider exists.
            if (_indicadorExistePrestador)
            {
                if (dataInicioPrestacaoServicoEscrituracaoAcao > DateTime.Today)
                {
                    throw new ValorInvalidoExcecao("DATA_MAIOR_DATA_ATUAL");
                }
            }
            _prestadorServicoEscrituracaoAcao.DataInicioPrestacaoServicoEscrituracaoAcao = dataInicioPrestacaoServicoEscrituracaoAcao;
            
            
            // new DateTime() equals DateTime.MinValue, so a blank start date skips the
            // constitution check.
            if (_prestadorServicoEscrituracaoAcao.DataInicioPrestacaoServicoEscrituracaoAcao != new DateTime())
            {
                if (!String.IsNullOrEmpty(_formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()))
                {
                    // Only dates strictly before the constitution date fail; starting on that same
                    // day is allowed.
                    if (_prestadorServicoEscrituracaoAcao.DataInicioPrestacaoServicoEscrituracaoAcao < DateTime.Parse(_formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()))
                    {
                        throw new ValorInvalidoExcecao("DATA_INICIO_PRESTACAO_SERVICO_MENOR_DATA_CONSTITUICAO");
                    }
                }
            }
            DateTime vDataInicial = DateTime.MinValue;
            DateTime vDataFinal = DateTime.MinValue;

            DateTime dataInicioSalvo = DateTime.MinValue;
            DateTime dataFimSalvo = DateTime.MinValue;            

            vDataInicial = _prestadorServicoEscrituracaoAcao.DataInicioPrestacaoServicoEscrituracaoAcao;

            

            #region Verifica se já não existe a data cadastrada em outro prestador

            // Checks the new start against every other row, an open row (no end date) counting as
            // running to DateTime.MaxValue. Example: another row covers days 10 to 20. A start on
            // day 10 or day 20 hits the equality test, day 15 lies strictly inside and hits the
            // second test, and day 25 passes. Against an open row starting on day 10, any start
            // after day 10 fails.
            for (int indice = 0; indice < _prestadoresServicoEscrituracaoAcao.Count; indice++)
            {
                dataInicioSalvo = _prestadoresServicoEscrituracaoAcao[indice].DataInicioPrestacaoServicoEscrituracaoAcao;
                dataFimSalvo = _prestadoresServicoEscrituracaoAcao[indice].DataFimPrestacaoServicoEscrituracaoAcao;

                if (dataFimSalvo == DateTime.MinValue)
                {
                    dataFimSalvo = DateTime.MaxValue;
                }

                // The row being edited is skipped; for a new row _linhaSelecionada is -1, so every
                // stored row is compared.
                if (_linhaSelecionada != indice)
                {
                    //Testa as datas com os registros existentes. 

                    //compara início
                    if (dataInicioSalvo == vDataInicial || dataFimSalvo == vDataInicial)
                    {
                            throw new ValorInvalidoExcecao("JA_EXISTE_PRESTADOR_CADASTRADO_NESTE_INTERVALO");
                    }

                    if (vDataInicial > dataInicioSalvo && vDataInicial < dataFimSalvo)
                    {
                            throw new ValorInvalidoExcecao("JA_EXISTE_PRESTADOR_CADASTRADO_NESTE_INTERVALO");                        
                    }
                }
            }

            #endregion
        }

        public DateTime RetornarDataInicioPrestacaoServicoEscrituracaoAcao()
        {
            return _prestadorServicoEscrituracaoAcao.DataInicioPrestacaoServicoEscrituracaoAcao;
        }

        /// <summary>
        /// Parses and checks an end date, stores it on the current row, then runs two overlap
        /// passes against every other row. Blank text gives DateTime.MinValue, an open period. With
        /// providers present, a future end and an end before the start are refused, and an open end
        /// never counts as before the start.
        /// </summary>
        public void AtribuirDataFimPrestacaoServicoEscrituracaoAcao(string data)
        {
            DateTime dataFimPrestacaoServicoEscrituracaoAcao = new DateTime();
            dataFimPrestacaoServicoEscrituracaoAcao = DateTime.MinValue;

            if (!String.IsNullOrEmpty(data.Replace("/", "").Trim()))
            {
                try
                {
                    dataFimPrestacaoServicoEscrituracaoAcao = DateTime.Parse(data, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
            }
            if (_indicadorExistePrestador)
            {
                if (dataFimPrestacaoServicoEscrituracaoAcao > DateTime.Today)
                {
                    throw new ValorInvalidoExcecao("DATA_MAIOR_DATA_ATUAL");
                }

                // Both dates are compared as stored, so an end on the same day as the start is
                // allowed.
                if (dataFimPrestacaoServicoEscrituracaoAcao < _prestadorServicoEscrituracaoAcao.DataInicioPrestacaoServicoEscrituracaoAcao &&
                    dataFimPrestacaoServicoEscrituracaoAcao != DateTime.MinValue)
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            _prestadorServicoEscrituracaoAcao.DataFimPrestacaoServicoEscrituracaoAcao = dataFimPrestacaoServicoEscrituracaoAcao;



            #region Verifica se já não existe a data cadastrada em outro prestador

            // First pass compares this row's start with the other row's start. If this row starts
            // later, it must begin on or after the other row's end; an other row with no start
            // fails outright. If this row starts earlier or on the same day, its end may not pass
            // the other row's start. Example: other row days 15 to 30; days 10 to 20 fails because
            // 20 is after 15, days 10 to 12 passes, and days 31 to 40 passes.
            for (int indice = 0; indice < _prestadoresServicoEscrituracaoAcao.Count; indice++)
            {
                if (_linhaSelecionada != indice)
                {
                    //testa rige inicial x rige inicial
                    if (_prestadorServicoEscrituracaoAcao.DataInicioPrestacaoServicoEscrituracaoAcao > _prestadoresServicoEscrituracaoAcao[indice].DataInicioPrestacaoServicoEscrituracaoAcao)
                    {
                        if (_prestadoresServicoEscrituracaoAcao[indice].DataInicioPrestacaoServicoEscrituracaoAcao != DateTime.MinValue)
                        {
                            if (_prestadorServicoEscrituracaoAcao.DataInicioPrestacaoServicoEscrituracaoAcao < _prestadoresServicoEscrituracaoAcao[indice].DataFimPrestacaoServicoEscrituracaoAcao)
                            {
                                throw new ValorInvalidoExcecao("JA_EXISTE_DATA_CADASTRADA_NESTE_INTERVALO");
                            }
                        }
                        else
                        {
                            throw new ValorInvalidoExcecao("JA_EXISTE_DATA_CADASTRADA_NESTE_INTERVALO");
                        }
                    }
                    else
                    {
                        if (_prestadorServicoEscrituracaoAcao.DataFimPrestacaoServicoEscrituracaoAcao > _prestadoresServicoEscrituracaoAcao[indice].DataInicioPrestacaoServicoEscrituracaoAcao)
                        {
                            throw new ValorInvalidoExcecao("JA_EXISTE_DATA_CADASTRADA_NESTE_INTERVALO");
                        }
                    }
                }
            }

            #endregion

            // Second pass repeats the boundary tests of the start date setter using both ends,
            // with open ends on either side counted as DateTime.MaxValue.
            DateTime vDataInicial = DateTime.MinValue;
            DateTime vDataFinal = DateTime.MinValue;

            DateTime dataInicioSalvo = DateTime.MinValue;
            DateTime dataFimSalvo = DateTime.MinValue;
            
            
            vDataInicial = _prestadorServicoEscrituracaoAcao.DataInicioPrestacaoServicoEscrituracaoAcao;
            vDataFinal = _prestadorServicoEscrituracaoAcao.DataFimPrestacaoServicoEscrituracaoAcao;
            
            if (vDataFinal == DateTime.MinValue)
            {
                vDataFinal = DateTime.MaxValue;
            }

            

            #region Verifica se já não existe a data cadastrada em outro prestador

            // Example: another row covers days 10 to 20. This row on days 5 to 12 fails the last
            // test, starting before 10 and ending after it; days 20 to 25 fails the boundary test
            // because 20 equals the saved end; days 21 to 25 passes. Two open rows both map their
            // ends to DateTime.MaxValue, so they always collide on the boundary test.
            for (int indice = 0; indice < _prestadoresServicoEscrituracaoAcao.Count; indice++)
            {
                dataInicioSalvo = _prestadoresServicoEscrituracaoAcao[indice].DataInicioPrestacaoServicoEscrituracaoAcao;
                dataFimSalvo = _prestadoresServicoEscrituracaoAcao[indice].DataFimPrestacaoServicoEscrituracaoAcao;

                if (dataFimSalvo == DateTime.MinValue)
                {
                    dataFimSalvo = DateTime.MaxValue;
                }

                if (_linhaSelecionada != indice)
                {
                    //Testa as datas com os registros existentes. 

                    //compara início e fim
                    if (dataInicioSalvo == vDataInicial ||
                        dataInicioSalvo == vDataFinal ||
                        dataFimSalvo == vDataFinal ||
                        dataFimSalvo == vDataInicial)
                    {
                        throw new ValorInvalidoExcecao("JA_EXISTE_PRESTADOR_CADASTRADO_NESTE_INTERVALO");
                    }

                    if (vDataInicial > dataInicioSalvo && vDataInicial < dataFimSalvo)
                    {
                        throw new ValorInvalidoExcecao("JA_EXISTE_PRESTADOR_CADASTRADO_NESTE_INTERVALO");
                    }

                    if (vDataInicial < dataInicioSalvo && vDataFinal > dataInicioSalvo)
                    {
                        throw new ValorInvalidoExcecao("JA_EXISTE_PRESTADOR_CADASTRADO_NESTE_INTERVALO");
                    }
                }
            }

            #endregion

        }

        public DateTime RetornarDataFimPrestacaoServicoEscrituracaoAcao()
        {
            return _prestadorServicoEscrituracaoAcao.DataFimPrestacaoServicoEscrituracaoAcao;
        }

        public void AtribuirNumeroPessoa(int numeroPessoa)
        {
            _prestadorServicoEscrituracaoAcao.Pessoa.NumeroPessoa = numeroPessoa;
        }

        public int RetornarNumeroPessoa()
        {
            return _prestadorServicoEscrituracaoAcao.Pessoa.NumeroPessoa;
        }

        /// <summary>
        /// Delegates to CarregarNovaEntidade on the same person handler that the name and
        /// identification setters and Salvar use.
        /// </summary>
        public void LimparPessoa()
        {
            _pessoaNegocios.CarregarNovaEntidade();
        }

        /// <summary>
        /// With providers present, a blank name is refused and a name must pass
        /// Funcoes.ValidarNomes; with none, any text is accepted. Only a non-blank name is stored,
        /// trimmed, on both the current row and the person handler, so a blank name in relaxed mode
        /// leaves the previous name in place.
        /// </summary>
        public void AtribuirNomePessoa(string nomePessoa)
        {
            if (_indicadorExistePrestador == true)
            {
                if (nomePessoa.Trim() == "")
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }

            bool resultadoValidacao = true;

            if (_indicadorExistePrestador)
            {
                resultadoValidacao = Funcoes.ValidarNomes(nomePessoa);
            }

            if (resultadoValidacao)
            {
                if (nomePessoa.Trim() != "")
                {
                    _prestadorServicoEscrituracaoAcao.Pessoa.NomePessoa = nomePessoa.Trim();
                    _pessoaNegocios.AtribuirNomePessoa(nomePessoa.Trim());
                }
            }
            else
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        public string RetornarNomePessoa()
        {
            return _prestadorServicoEscrituracaoAcao.Pessoa.NomePessoa;
        }

        /// <summary>
        /// With providers present, a blank identification is refused. A non-blank value is trimmed,
        /// stored on the row and on the person handler, and both are marked as legal entity; no
        /// format check is made here.
        /// </summary>
        public void AtribuirIdentificacaoPessoa(string identificacaoPessoa)
        {
            if (_indicadorExistePrestador == true)
            {
                if (identificacaoPessoa.Trim() == "")
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }

            if (identificacaoPessoa.Trim() != "")
            {
                _prestadorServicoEscrituracaoAcao.Pessoa.TipoPessoa = TipoPessoa.Juridica;
                _prestadorServicoEscrituracaoAcao.Pessoa.IdentificacaoPessoa = identificacaoPessoa.Trim();
                _pessoaNegocios.AtribuirTipo(TipoPessoa.Juridica);
                _pessoaNegocios.AtribuirCpfCnpj(identificacaoPessoa.Trim());
            }

        }

        public string RetornarIdentificacaoPessoa()
        {
            return _prestadorServicoEscrituracaoAcao.Pessoa.IdentificacaoPessoa.Trim();
        }

        /// <summary>
        /// Removes the selected row from the list and, when it carries a stored provider number,
        /// queues it for deletion. Rows with number zero were never saved, so dropping them from
        /// memory is enough. Nothing is removed from the list when no row is selected or the list
        /// is empty.
        /// </summary>
        public void AtribuirPrestadorServicoEscrituracaoAcaoExclusao(long numeroSequencialDocumento, int numeroSequencialPrestadorServicoEscrituracaoAcao)
        {

            if (numeroSequencialPrestadorServicoEscrituracaoAcao != 0)
            {
                PrestadorServicoEscrituracaoAcao prestadorServicoEscrituracaoAcaoExclusao = new PrestadorServicoEscrituracaoAcao();
                prestadorServicoEscrituracaoAcaoExclusao.FormularioCadastral.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                prestadorServicoEscrituracaoAcaoExclusao.NumeroSequencialPrestadorServicoEscrituracaoAcao = numeroSequencialPrestadorServicoEscrituracaoAcao;
                _prestadoresServicoEscrituracaoAcaoExclusao.Add(prestadorServicoEscrituracaoAcaoExclusao);
            }

            if (_linhaSelecionada >= 0 && _prestadoresServicoEscrituracaoAcao.Count > 0)
            {
                _prestadoresServicoEscrituracaoAcao.RemoveAt(_linhaSelecionada);
            }
        }

        public PrestadorServicoEscrituracaoAcao RetornarPrestadorServicoEscrituracaoAcao()
        {
            return _prestadorServicoEscrituracaoAcao;
        }

        /// <summary>
        /// Returns the address under edit through its base type Endereco.
        /// </summary>
        public Endereco RetornarEndereco()
        {
            return _enderecoPrestador;

        }

        public List<EnderecoPrestadorServicoEscrituracaoAcao> RetornarEnderecos()
        {
            return _prestadorServicoEscrituracaoAcao.EnderecosPrestadorServicoEscrituracaoAcao;
        }

        /// <summary>
        /// Removes the selected address from the current row; with no address selected (-1) nothing
        /// happens.
        /// </summary>
        public void RemoverEnderecoLista()
        {
            if (_linhaSelecionadaEndereco >= 0)
            {
                _prestadorServicoEscrituracaoAcao.EnderecosPrestadorServicoEscrituracaoAcao.RemoveAt(_linhaSelecionadaEndereco);
            }
        }

        /// <summary>
        /// Builds a new address for the current row from a generic Endereco, property by property,
        /// with its back reference set to the current row. The new object reaches no list until
        /// AdicionarEnderecoLista runs.
        /// </summary>
        public void AtribuirEndereco(Endereco endereco)
        {
            _enderecoPrestador = new EnderecoPrestadorServicoEscrituracaoAcao();
            _enderecoPrestador.CodigoCep = endereco.CodigoCep;
            _enderecoPrestador.CodigoCidade = endereco.CodigoCidade;
            _enderecoPrestador.CodigoPais = endereco.CodigoPais;
            _enderecoPrestador.Contato = endereco.Contato;
            _enderecoPrestador.PrestadorServicoEscrituracaoAcao = _prestadorServicoEscrituracaoAcao;
            _enderecoPrestador.IndicadorUtilizacaoAuxiliarCidade = endereco.IndicadorUtilizacaoAuxiliarCidade;
            _enderecoPrestador.IndicadorUtilizacaoAuxiliarPais = endereco.IndicadorUtilizacaoAuxiliarPais;
            _enderecoPrestador.IndicadorUtilizacaoAuxiliarUnidadeFederativa = endereco.IndicadorUtilizacaoAuxiliarUnidadeFederativa;
            _enderecoPrestador.NomeBairro = endereco.NomeBairro;
            _enderecoPrestador.NomeLogradouro = endereco.NomeLogradouro;
            _enderecoPrestador.NumeroCaixaPostal = endereco.NumeroCaixaPostal;
            _enderecoPrestador.NumeroDddFax = endereco.NumeroDddFax;
            _enderecoPrestador.NumeroDddTelefone = endereco.NumeroDddTelefone;
            _enderecoPrestador.NumeroDdiFax = endereco.NumeroDdiFax;
            _enderecoPrestador.NumeroDdiTelefone = endereco.NumeroDdiTelefone;
            _enderecoPrestador.NumeroFax = endereco.NumeroFax;
            _enderecoPrestador.NumeroSequencialEndereco = endereco.NumeroSequencialEndereco;
            _enderecoPrestador.NumeroTelefone = endereco.NumeroTelefone;
            _enderecoPrestador.SiglaUnidadeFederativa = endereco.SiglaUnidadeFederativa;
            _enderecoPrestador.SubTipoEndereco = endereco.SubTipoEndereco;
            _enderecoPrestador.TextoComplementoEndereco = endereco.TextoComplementoEndereco;
            _enderecoPrestador.TextoEnderecoEmail = endereco.TextoEnderecoEmail;
            _enderecoPrestador.TipoAcaoRealizada = endereco.TipoAcaoRealizada;
            _enderecoPrestador.TipoEndereco = endereco.TipoEndereco;
        }

        /// <summary>
        /// An index of zero or more takes that address object from the current row's list; a
        /// negative index starts an empty address.
        /// </summary>
        public void AtribuirLinhaSelecionadaEndereco(int linha)
        {
            _linhaSelecionadaEndereco = linha;

            if (_linhaSelecionadaEndereco >= 0)
            {
                _enderecoPrestador = _prestadorServicoEscrituracaoAcao.EnderecosPrestadorServicoEscrituracaoAcao[_linhaSelecionadaEndereco];
            }
            else
            {
                _enderecoPrestador = new EnderecoPrestadorServicoEscrituracaoAcao();
            }

        }

        /// <summary>
        /// Commits the address under edit into the current row, replacing the selected slot or
        /// appending, and then commits the row itself through AdicionarNaLista, so one call stores
        /// both. The values reach the list when the calls run in this order:
        /// AtribuirLinhaSelecionadaEndereco, AtribuirEndereco, AdicionarEnderecoLista.
        /// </summary>
        public void AdicionarEnderecoLista()
        {
            if (_linhaSelecionadaEndereco >= 0)
            {
                _prestadorServicoEscrituracaoAcao.EnderecosPrestadorServicoEscrituracaoAcao[_linhaSelecionadaEndereco] = _enderecoPrestador;
            }
            else
            {
                _prestadorServicoEscrituracaoAcao.EnderecosPrestadorServicoEscrituracaoAcao.Add(_enderecoPrestador);
            }
            AdicionarNaLista();            
        }

        /// <summary>
        /// Commits the current row. A row without a reference date takes the loaded document's
        /// reference date and version number. A negative selection appends the row; otherwise it
        /// overwrites the selected slot, which after AtribuirLinhaSelecionada already holds the
        /// same object.
        /// </summary>
        public void AdicionarNaLista()
        {
            if (_prestadorServicoEscrituracaoAcao.DataReferenciaDocumentoCadastrado == DateTime.MinValue)
            {
                _prestadorServicoEscrituracaoAcao.DataReferenciaDocumentoCadastrado = _documento.DataReferenciaDocumento;
                _prestadorServicoEscrituracaoAcao.VersaoDocumentoCadastrado = Convert.ToInt16(_documento.NumeroVersaoDocumento);
            }

            if (_linhaSelecionada < 0)
            {
                _prestadoresServicoEscrituracaoAcao.Add(_prestadorServicoEscrituracaoAcao);
            }
            else
            {
                _prestadoresServicoEscrituracaoAcao[_linhaSelecionada] = _prestadorServicoEscrituracaoAcao;
            }
        }

        /// <summary>
        /// Writes the in-memory state for the handler's document in this order: update the
        /// cadastral form's existence flag (skipped during import), require at least one address on
        /// every row, save each row with its person and addresses, delete queued rows, update the
        /// document's pending state, then reload the list. Any exception reaches the caller.
        /// </summary>
        public void Salvar()
        {
            try
            {
                FormularioCadastralDados formularioCadastralNofo = new FormularioCadastralDados(Database, ASSINATURA_FORMULARIO_CADASTRAL);

                DocumentoNegocios documentoNegocio = new DocumentoNegocios();

                FormularioCadastral formularioCadastral = new FormularioCadastral();
                formularioCadastral = formularioCadastralNofo.Selecionar(_numeroSequencialDocumento);
                formularioCadastral.Documento = documentoNegocio.Selecionar(_numeroSequencialDocumento);
                
                // During import the flag stored on the form stays as it is.
                if (!_importando)
                {
                    formularioCadastral.IndicadorExistenciaPrestadorServico = _indicadorExistePrestador;
                    formularioCadastralNofo.AtualizarIndicadorExistenciaPrestador(formularioCadastral);
                }

                #region validarenderecosprestador

                // This check runs after the flag update, so a row without addresses stops the save
                // with the flag already written but before any row is stored. It also runs when no
                // provider exists.
                foreach (PrestadorServicoEscrituracaoAcao p in _prestadoresServicoEscrituracaoAcao)
                {
                    if (p.EnderecosPrestadorServicoEscrituracaoAcao.Count <= 0)
                    {
                        throw new Exception("ENDERECOS_PRESTADOR_ACIONISTA_INVALIDO");
                    }
                }

                #endregion

                // idPrestador carries the current row's provider number into the address step;
                // oPrestador is reused for every update as the key of the stored row.
                int idPrestador = 0;
                PrestadorServicoEscrituracaoAcao oPrestador = new PrestadorServicoEscrituracaoAcao();
                EnderecoNegocios enderecoNegocio = new EnderecoNegocios();            

                if (_indicadorExistePrestador)
                {
                    foreach (PrestadorServicoEscrituracaoAcao prestad in _prestadoresServicoEscrituracaoAcao)
                    {
                        //Salva Pessoa
                        _pessoaNegocios.AtribuirTipo(TipoPessoa.Juridica);
                        // The shared person handler is refilled for each row, and the value
                        // returned by its Salvar becomes the row's identification code.
                        _pessoaNegocios.AtribuirNomePessoa(prestad.Pessoa.NomePessoa.Trim());
                        _pessoaNegocios.AtribuirCpfCnpj(prestad.Pessoa.IdentificacaoPessoa.Trim());
                        prestad.CodigoIdentificacaoPrestadorServicoEscrituracaoAcao = _pessoaNegocios.Salvar();

                        // Every row is given the loaded document, so rows that came from another
                        // document through reuse or import are stored under this one.
                        prestad.FormularioCadastral.Documento = _documento;

                        #region salva prestadorservicoescrituracaoacao

                        using (PrestadorServicoEscrituracaoAcaoDados dados = new PrestadorServicoEscrituracaoAcaoDados(Database, ASSINATURA_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS))
                        {                            
                            // A number of zero or less marks a row not yet stored: it is inserted
                            // and the data object's return value becomes its number. Otherwise the
                            // row is updated, keyed by its document and provider numbers.
                            if (prestad.NumeroSequencialPrestadorServicoEscrituracaoAcao <= 0)
                            {
                                if (!_importandoDocumentoEntregue)
                                {
                                    // Rows committed through AdicionarNaLista already carry these
                                    // values; this fills rows still missing either one, except
                                    // when importing into an already delivered document.
                                    if (prestad.DataReferenciaDocumentoCadastrado == DateTime.MinValue || prestad.VersaoDocumentoCadastrado == 0)
                                    {
                                        prestad.DataReferenciaDocumentoCadastrado = formularioCadastral.Documento.DataReferenciaDocumento;
                                        prestad.VersaoDocumentoCadastrado = Convert.ToInt16(formularioCadastral.Documento.NumeroVersaoDocumento);
                                    }
                                }
                                idPrestador = dados.Salvar(prestad);
                            }
                            else
                            {
                                idPrestador = prestad.NumeroSequencialPrestadorServicoEscrituracaoAcao;
                                oPrestador.FormularioCadastral.Documento.NumeroSequencialDocumento = prestad.FormularioCadastral.Documento.NumeroSequencialDocumento;
                                oPrestador.NumeroSequencialPrestadorServicoEscrituracaoAcao = prestad.NumeroSequencialPrestadorServicoEscrituracaoAcao;
                                dados.Atualizar(prestad, oPrestador);
                            }
                        }

                        #endregion

                        #region salva enderecoprestadorservicoescrituracaoacao

                        using (EnderecoPrestadorServicoEscrituracaoAcaoDados dados = new EnderecoPrestadorServicoEscrituracaoAcaoDados(Database, ASSINATURA_ENDERECO_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS))
                        {
                            // All stored addresses of this provider in the document are deleted
                            // first and written again from memory, so addresses removed on screen
                            // disappear without a separate queue.
                            dados.Excluir(idPrestador, _numeroSequencialDocumento);

                            foreach (var e in prestad.EnderecosPrestadorServicoEscrituracaoAcao)
                            {
                                // Addresses with a blank street get no Endereco record here, but
                                // they stay in the list handed to the link step below.
                                if (e.NomeLogradouro.Trim() != "")
                                {
                                    // The stored address number and the provider number are
                                    // written back onto the address object, so the link step sees
                                    // both keys.
                                    e.NumeroSequencialEndereco = enderecoNegocio.Salvar(e);
                                    e.PrestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao = idPrestador;
                                }
                            }

                            // The records linking provider and address are written by
                            // EnderecoPrestadorServicoEscrituracaoAcaoNegocios for this document
                            // and provider number.
                            EnderecoPrestadorServicoEscrituracaoAcaoNegocios enderecoPrestadorNegocios =
                                new EnderecoPrestadorServicoEscrituracaoAcaoNegocios(_documento.NumeroSequencialDocumento, idPrestador);

                            enderecoPrestadorNegocios.AtribuirEnderecos(prestad.EnderecosPrestadorServicoEscrituracaoAcao);
                            enderecoPrestadorNegocios.Salvar();
                        }

                        #endregion
                    }

                    #region exclusao


                    // Queued deletions run after all inserts and updates.
                    using (PrestadorServicoEscrituracaoAcaoDados dados = new PrestadorServicoEscrituracaoAcaoDados(Database, ASSINATURA_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS))
                    {
                        foreach (PrestadorServicoEscrituracaoAcao prestad in _prestadoresServicoEscrituracaoAcaoExclusao)
                        {
                            dados.Excluir(prestad.FormularioCadastral.Documento.NumeroSequencialDocumento, prestad.NumeroSequencialPrestadorServicoEscrituracaoAcao);
                        }
                    }

                    #endregion
                }
                else
                {
                    #region exclusao

                    // With no provider declared, rows still in memory are left in the database;
                    // only rows queued for deletion are removed.
                    using (PrestadorServicoEscrituracaoAcaoDados dados = new PrestadorServicoEscrituracaoAcaoDados(Database, ASSINATURA_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS))
                    {
                        foreach (PrestadorServicoEscrituracaoAcao prestad in _prestadoresServicoEscrituracaoAcaoExclusao)
                        {
                            dados.Excluir(prestad.FormularioCadastral.Documento.NumeroSequencialDocumento, prestad.NumeroSequencialPrestadorServicoEscrituracaoAcao);
                        }
                    }                    

                    #endregion
                }

                #region Atualizar Existencia PrestadorServicoEscrituracaoAcao Documento

                // Runs on every save that reaches this point, in both modes.
                using (DocumentoDados dados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    dados.AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
                }

                #endregion

                // The state is rebuilt from the database so new rows get their stored numbers. The
                // current row and the deletion queue start empty, and unlike the constructors this
                // reload does not read addresses.
                _prestadoresServicoEscrituracaoAcao = new List<PrestadorServicoEscrituracaoAcao>();
                _prestadorServicoEscrituracaoAcao = new PrestadorServicoEscrituracaoAcao();
                _prestadoresServicoEscrituracaoAcaoExclusao = new List<PrestadorServicoEscrituracaoAcao>();

                using (PrestadorServicoEscrituracaoAcaoDados dados = new PrestadorServicoEscrituracaoAcaoDados(Database, ASSINATURA_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS))
                {
                    _prestadoresServicoEscrituracaoAcao.AddRange(dados.Listar(_numeroSequencialDocumento));
                }
                
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Copies providers from an older document into a new one and saves them. Only rows open on
        /// the old document survive: an end date of today or later is cleared first, then rows
        /// without an end are kept. Example, with today as day 100: a row ending on day 120 is
        /// reopened and copied, a row ending on day 80 is dropped, and an open row is copied as is.
        /// </summary>
        public void ReaproveitarFormularioCadastral(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            DocumentoNegocios documentoNegocio = new DocumentoNegocios();
            _documento = documentoNegocio.Selecionar(numeroSequencialDocumentoNovo);
            // The inherited Documento property is set to the same document object.
            Documento = _documento;

            _prestadoresServicoEscrituracaoAcao.Clear();
            _numeroSequencialDocumento = numeroSequencialDocumentoNovo;

            #region Prestador

            using (PrestadorServicoEscrituracaoAcaoDados dados = new PrestadorServicoEscrituracaoAcaoDados(Database, ASSINATURA_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS))
            {
                foreach (PrestadorServicoEscrituracaoAcao prestador in dados.Listar(numeroSequencialDocumentoAntigo))
                {
                    if (prestador.DataFimPrestacaoServicoEscrituracaoAcao >= DateTime.Today)
                    {
                        prestador.DataFimPrestacaoServicoEscrituracaoAcao = DateTime.MinValue;
                    }
                    if (prestador.DataFimPrestacaoServicoEscrituracaoAcao == DateTime.MinValue)
                    {                        
                        _prestadoresServicoEscrituracaoAcao.Add(prestador);
                    }
                }
            }

            #endregion

            for (int p = 0; p < _prestadoresServicoEscrituracaoAcao.Count;p++)
            {
                // Addresses are read again from the old document by the row's old provider number,
                // which must happen before that number is reset below.
                _prestadoresServicoEscrituracaoAcao[p].EnderecosPrestadorServicoEscrituracaoAcao.Clear();
                
                #region Endereco
                using (EnderecoPrestadorServicoEscrituracaoAcaoDados end = new EnderecoPrestadorServicoEscrituracaoAcaoDados(Database, ASSINATURA_ENDERECO_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS))
                {
                    _prestadoresServicoEscrituracaoAcao[p].EnderecosPrestadorServicoEscrituracaoAcao.AddRange(end.Listar(numeroSequencialDocumentoAntigo, _prestadoresServicoEscrituracaoAcao[p].NumeroSequencialPrestadorServicoEscrituracaoAcao));
                }

                for (int e = 0; e < _prestadoresServicoEscrituracaoAcao[p].EnderecosPrestadorServicoEscrituracaoAcao.Count; e++)
                {
                    // Each address's back reference is moved to the new document.
                    _prestadoresServicoEscrituracaoAcao[p].EnderecosPrestadorServicoEscrituracaoAcao[e].PrestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                }                

                #endregion

                // Zero makes Salvar insert the row as new under the new document instead of
                // updating the old one.
                _prestadoresServicoEscrituracaoAcao[p].NumeroSequencialPrestadorServicoEscrituracaoAcao = 0;
                _prestadoresServicoEscrituracaoAcao[p].FormularioCadastral.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
            }
            // Salvar writes the existence flag held by this instance to the new document's
            // cadastral form and deletes only rows already queued.
            Salvar();
        }

        /// <summary>
        /// Both methods delegate to the shared person handler filled by the name and identification
        /// setters.
        /// </summary>
        public bool VerificarPessoa()
        {
            return _pessoaNegocios.VerificarPessoa();
        }

        public void IncluirAlteracaoPessoa()
        {
            _pessoaNegocios.IncluirAlteracaoPessoa();
        }

        #endregion

        #region Metodos Auxiliares

        /// <summary>
        /// Throws when the date falls inside another row's period: either end included for closed
        /// rows (DATA_INTERVALO_INVALIDO), and any date on or after the start for open rows
        /// (PRESTADOR_ABERTO). Rows are matched by document and provider number to skip the row
        /// itself, so unsaved rows, which all have number zero in the same document, skip each
        /// other too. Example: another row covers days 10 to 20; dates 10, 15 and 20 fail, 21
        /// passes.
        /// </summary>
        private void VerificaIntervalo(long numeroSequencialDocumento, int numeroSequencialPrestadorServicoEscrituracaoAcao, DateTime data)
        {
            bool existeAbertos = false;
            foreach (PrestadorServicoEscrituracaoAcao prestadorServicoEscrituracaoAcao in _prestadoresServicoEscrituracaoAcao)
            {
                //ignora o proprio registro
                if (prestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento != numeroSequencialDocumento ||
                    prestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao != numeroSequencialPrestadorServicoEscrituracaoAcao)
                {
                    if (prestadorServicoEscrituracaoAcao.DataFimPrestacaoServicoEscrituracaoAcao != DateTime.MinValue)
                    {
                        if (data >= prestadorServicoEscrituracaoAcao.DataInicioPrestacaoServicoEscrituracaoAcao
                            && data <= prestadorServicoEscrituracaoAcao.DataFimPrestacaoServicoEscrituracaoAcao)
                        {
                            throw new Exception("DATA_INTERVALO_INVALIDO");
                        }
                    }
                    else
                    {
                        if (data >= prestadorServicoEscrituracaoAcao.DataInicioPrestacaoServicoEscrituracaoAcao)
                        {
                            throw new Exception("PRESTADOR_ABERTO");
                        }
                    }
                }
            }
        }

        #endregion

        #region Importar-Exportar

        /// <summary>
        /// Writes the in-memory list, unsaved edits included, to PrestadoresServico.xml in the
        /// given folder, joined with a backslash; a null list writes nothing.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
 
            if (_prestadoresServicoEscrituracaoAcao != null)
            {
                Serializador.SerializarXml(_prestadoresServicoEscrituracaoAcao, caminhoArquivo);
            }
        }

        /// <summary>
        /// Loads providers from an XML file into the document whose number is the first parameter,
        /// then stores them through Salvar. Each row is renumbered as new, its addresses are marked
        /// for inclusion, and places typed by the user are matched by name against the auxiliary
        /// tables or added to them. Returns null; a file that deserializes to null raises
        /// OBJETO_DESERIALIZADO_VAZIO.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            _importando = true;

            // A path already naming an .xml file is used as is; otherwise it is taken as a folder.
            if (!caminhoArquivo.Contains(".xml")) caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            // The parameter is read through its text, so callers may pass the number boxed, as
            // ImportarXmlQuadro does.
            long numeroSequencialDocumentoNovo = Int32.Parse(parametros[0].ToString(), Idioma.Cultura);
            _numeroSequencialDocumento = numeroSequencialDocumentoNovo;

            DocumentoNegocios documentoNegocio = new DocumentoNegocios();
            _documento = documentoNegocio.Selecionar(_numeroSequencialDocumento);

            // A delivery protocol on the target document sets the flag that makes Salvar keep the
            // file's reference data on new rows.
            if (!String.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                _importandoDocumentoEntregue = true;
            }

            try
            {
                // The deserialized list replaces the in-memory one completely, together with any
                // unsaved edits.
                _prestadoresServicoEscrituracaoAcao = Serializador.DeserializarXml<List<PrestadorServicoEscrituracaoAcao>>(caminhoArquivo);

                if (_prestadoresServicoEscrituracaoAcao != null)
                {
                    foreach (PrestadorServicoEscrituracaoAcao prestador in _prestadoresServicoEscrituracaoAcao)
                    {
                        #region Quadro

                        // Number zero makes Salvar insert each row rather than update a row of the
                        // source document.
                        prestador.NumeroSequencialPrestadorServicoEscrituracaoAcao = 0;
                        prestador.FormularioCadastral.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        _numeroSequencialDocumento = numeroSequencialDocumentoNovo;

                        foreach (EnderecoPrestadorServicoEscrituracaoAcao endereco in prestador.EnderecosPrestadorServicoEscrituracaoAcao)
                        {
                            endereco.PrestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            // Incluir marks every imported address as new.
                            endereco.TipoAcaoRealizada = TipoAcaoRealizada.Incluir;

                            #region País

                            // Places typed by the user are matched by name with code zero, because
                            // codes in the file belong to the source data. A missing entry is
                            // stored as a new auxiliary entry, and the object returned by the save
                            // replaces the file's copy; a found entry replaces it directly.
                            if (endereco.CodigoPais.IndicadorUtilizacaoTabelaAuxiliar)
                            {
                                PaisNegocios paisNegocios = new PaisNegocios();
                                Pais pais = new Pais();
                                pais = paisNegocios.SelecionarTabelaAuxiliar(0, endereco.CodigoPais.NomePais);
                                if (pais == null)
                                {
                                    endereco.CodigoPais.CodigoPais = 0;
                                    paisNegocios.Salvar(endereco.CodigoPais);
                                    endereco.CodigoPais = paisNegocios.Salvar(endereco.CodigoPais);
                                }
                                else
                                {
                                    endereco.CodigoPais = pais;
                                }
                            }

                            #endregion

                            #region Estado

                            if (endereco.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliar)
                            {
                                EstadoNegocios estadoNegocios = new EstadoNegocios();
                                Estado estado = new Estado();
                                estado = estadoNegocios.SelecionarTabelaAuxiliar(0, endereco.SiglaUnidadeFederativa.NomeEstado);
                                if (estado == null)
                                {
                                    endereco.SiglaUnidadeFederativa.CodigoEstado = 0;
                                    // The state is linked to the country resolved just above, and
                                    // the city below to this state, so the country must be
                                    // resolved first.
                                    endereco.SiglaUnidadeFederativa.Pais = endereco.CodigoPais;
                                    endereco.SiglaUnidadeFederativa = estadoNegocios.Salvar(endereco.SiglaUnidadeFederativa);
                                }
                                else
                                {
                                    endereco.SiglaUnidadeFederativa = estado;
                                    endereco.SiglaUnidadeFederativa.Pais = endereco.CodigoPais;
                                }
                            }

                            #endregion

                            #region Municipio

                            if (endereco.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliar)
                            {
                                MunicipioNegocios municipioNegocios = new MunicipioNegocios();
                                Municipio municipio = new Municipio();
                                municipio = municipioNegocios.SelecionarTabelaAuxiliar(0, endereco.CodigoCidade.NomeMunicipio);
                                if (municipio == null)
                                {
                                    endereco.CodigoCidade.CodigoMunicipio = 0;
                                    endereco.CodigoCidade.Estado = endereco.SiglaUnidadeFederativa;
                                    endereco.CodigoCidade = municipioNegocios.Salvar(endereco.CodigoCidade);
                                }
                                else
                                {
                                    endereco.CodigoCidade = municipio;
                                    endereco.CodigoCidade.Estado = endereco.SiglaUnidadeFederativa;
                                }
                            }

                            #endregion
                        }
                        #endregion
                    }
                    // Saved once after every row is prepared; the in-memory deletion queue is
                    // saved along with it.
                    Salvar();
                }
                else
                {
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception)
            {
                throw ;
            }

            // Cleared so later screen saves write the existence flag and stamp reference data
            // again.
            _importandoDocumentoEntregue = false;
            _importando = false;
            return null;
        }

        /// <summary>
        /// Replaces the section: every address of the document is deleted first, then every
        /// provider, and the file is then imported, so once Salvar finishes only the imported rows
        /// remain.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            EnderecoPrestadorServicoEscrituracaoAcaoDados endDados = new EnderecoPrestadorServicoEscrituracaoAcaoDados(Database, ASSINATURA_ENDERECO_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS);
            endDados.Excluir(numeroSequencialDocto);

            PrestadorServicoEscrituracaoAcaoDados prestDados = new PrestadorServicoEscrituracaoAcaoDados(Database, ASSINATURA_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS);
            prestDados.Excluir(numeroSequencialDocto);

            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region InterfaceMetodos

        /// <summary>
        /// Builds the validation list for the section. Each provider is replayed through the same
        /// setters the screen uses, and its exceptions become Condicional or Bloqueante messages
        /// keyed by the form's codes. A blank value usually gives Condicional and a bad value gives
        /// Bloqueante. Each provider is selected in turn while its setters run, and the previous
        /// selection is restored at the end.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            // Turns true once a row with an open end or an end after today has been met; from then
            // on every further row without an end gets DATA_FINALINCORRETA_01_PRESTADOR. Example:
            // rows A open, B ending earlier, C open. A sets the flag, B passes, and C is reported.
            bool resultadoValidacao = false;
            IList<Validador> validador = new List<Validador>();
            EnderecoNegocios endereco = new EnderecoNegocios();
            string cod = string.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            Documento documento = new Documento();
            documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);
            // cod is this section's group code in the form tree for the document type. Field codes
            // are built by appending a digit: 1 name, 2 identification, 3 start date, 4 end date,
            // 6 existence flag.
            cod = arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(
    documento.NumeroSequencialDocumento, 
    documento.CodigoTipoDocumento, 
    "FormularioPrestadorServicoEscrituracaoAcao");
            GrupoQuadroCampoNegocios erroFormCad =
                new GrupoQuadroCampoNegocios(
                    cod, _numeroSequencialDocumento);

            // Missing rows while providers are declared is only Condicional; declared absence
            // returns at once with the error SEM_ESCRITURADOR_ATIVO and checks nothing else.
            if (_indicadorExistePrestador && _prestadoresServicoEscrituracaoAcao.Count <= 0)
            {
                validador.Add(new Validador("CAMPO_NAO_PREENCHIDO", erroFormCad.RetornaExcecao(cod, TipoVerificacaoErro.Condicional), "Prestador", cod));
            }
            else if (!_indicadorExistePrestador)
            {
                validador.Add(new Validador("SEM_ESCRITURADOR_ATIVO", TipodeExcecao .Erro, "Prestador", cod));
                return validador;
            }

            // Saved so the selection can be restored after the loop, because each row becomes the
            // current one while its setters run.
            int linhaSelecionadaAnterior = _linhaSelecionada;
            PrestadorServicoEscrituracaoAcao prestadorSelecionadoAnterior = _prestadorServicoEscrituracaoAcao;
            int indice = 0;
            bool existeAberto = false;
            foreach (PrestadorServicoEscrituracaoAcao prestadorServicoEscrituracaoAcao in _prestadoresServicoEscrituracaoAcao)
            {
                // Setting the index makes the date setters skip this row in their overlap loops,
                // and setting the current row makes each setter write its value back into the row
                // under check.
                _linhaSelecionada = indice;
                _prestadorServicoEscrituracaoAcao = prestadorServicoEscrituracaoAcao;

                if (_indicadorExistePrestador)
                {
                    // Remembers whether any row is open, for the check after the loop.
                    if (prestadorServicoEscrituracaoAcao.DataFimPrestacaoServicoEscrituracaoAcao == DateTime.MinValue)
                    {
                        existeAberto = true;
                    }
                }

                //Verifica se para todos os prestadores não foi indicado uma data fim menor que a atual
                if (resultadoValidacao)
                {
                    if (prestadorServicoEscrituracaoAcao.DataFimPrestacaoServicoEscrituracaoAcao == DateTime.MinValue)
                    {
                        validador.Add(new Validador("DATA_FINALINCORRETA_01_PRESTADOR", erroFormCad.RetornaExcecao(cod + "4", TipoVerificacaoErro.Condicional), "Prestador", cod + "4"));
                    }
                }
                else
                {
                    if (prestadorServicoEscrituracaoAcao.DataFimPrestacaoServicoEscrituracaoAcao == DateTime.MinValue)
                    {
                        resultadoValidacao = true;
                    }
                    else if (prestadorServicoEscrituracaoAcao.DataFimPrestacaoServicoEscrituracaoAcao > DateTime.Today)
                    {
                        resultadoValidacao = true;
                    }
                }

                #region Verificar Intervalo

                // Start and end are checked against every other row. An end caught in another
                // period is Bloqueante when the row is open and Condicional when it has an end
                // date.
                try
                {
                    VerificaIntervalo(
                        prestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento,
                        prestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao,
                        prestadorServicoEscrituracaoAcao.DataInicioPrestacaoServicoEscrituracaoAcao);
                }
                catch (Exception exc)
                {
                    validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao(cod + "3", TipoVerificacaoErro.Bloqueante), "Prestador", cod + "3"));
                }
                try
                {
                    VerificaIntervalo(
                        prestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento,
                        prestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao,
                        prestadorServicoEscrituracaoAcao.DataFimPrestacaoServicoEscrituracaoAcao);
                }
                catch (Exception exc)
                {
                    if (prestadorServicoEscrituracaoAcao.DataFimPrestacaoServicoEscrituracaoAcao == DateTime.MinValue)
                    {
                        validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao(cod + "4", TipoVerificacaoErro.Bloqueante), "Prestador", cod + "4"));
                    }
                    else
                    {
                        validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao(cod + "4", TipoVerificacaoErro.Condicional), "Prestador", cod + "4"));
                    }
                }

                #endregion

                #region Atributos

                try
                {
                    // Each setter receives the row's own value, so besides validating, it rewrites
                    // the same value, trimmed where the setter trims, and refills the person
                    // handler.
                    AtribuirIdentificacaoPessoa(prestadorServicoEscrituracaoAcao.Pessoa.IdentificacaoPessoa);
                }
                catch (Exception exc)
                {
                    if (prestadorServicoEscrituracaoAcao.Pessoa.IdentificacaoPessoa.Trim() == "")
                    {
                        validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao(cod + "2", TipoVerificacaoErro.Condicional), "Prestador", cod + "2"));
                    }
                    else
                    {
                        validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao(cod + "2", TipoVerificacaoErro.Bloqueante), "Prestador", cod + "2"));
                    }
                }
                try
                {
                    AtribuirCodigoIdentificacaoPrestadorServicoEscrituracaoAcao(prestadorServicoEscrituracaoAcao.CodigoIdentificacaoPrestadorServicoEscrituracaoAcao);
                }
                catch (Exception exc)
                {
                    // A null code compares unequal to zero, so its exception is reported as
                    // Bloqueante.
                    if (prestadorServicoEscrituracaoAcao.CodigoIdentificacaoPrestadorServicoEscrituracaoAcao == 0)
                    {
                        validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao(cod, TipoVerificacaoErro.Condicional), "Prestador", cod));
                    }
                    else
                    {
                        validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao(cod, TipoVerificacaoErro.Bloqueante), "Prestador", cod));
                    }
                }
                try
                {
                    // The stored date goes back through the text setter, so the same future,
                    // constitution and overlap rules as on the screen apply.
                    AtribuirDataInicioPrestacaoServicoEscrituracaoAcao(prestadorServicoEscrituracaoAcao.DataInicioPrestacaoServicoEscrituracaoAcao.ToShortDateString());

                }
                catch (Exception exc)
                {
                    validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao(cod + "3", TipoVerificacaoErro.Bloqueante), "Prestador", cod + "3"));
                }
                try
                {
                    AtribuirDataFimPrestacaoServicoEscrituracaoAcao(prestadorServicoEscrituracaoAcao.DataFimPrestacaoServicoEscrituracaoAcao.ToShortDateString());

                }
                catch (Exception exc)
                {
                    if (prestadorServicoEscrituracaoAcao.DataFimPrestacaoServicoEscrituracaoAcao == DateTime.MinValue)
                    {
                        validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao(cod + "4", TipoVerificacaoErro.Bloqueante), "Prestador", cod + "4"));
                    }
                    else
                    {
                        validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao(cod + "4", TipoVerificacaoErro.Condicional), "Prestador", cod + "4"));
                    }
                }
                try
                {
                    AtribuirIndicadorExistePrestador(_indicadorExistePrestador);
                }
                catch (Exception exc)
                {
                    validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao(cod + "6", TipoVerificacaoErro.Bloqueante), "Prestador", cod + "6"));
                }
                try
                {
                    AtribuirNomePessoa(prestadorServicoEscrituracaoAcao.Pessoa.NomePessoa);
                }
                catch (Exception exc)
                {
                    if (prestadorServicoEscrituracaoAcao.Pessoa.NomePessoa.Trim() == "")
                    {
                        validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao(cod + "1", TipoVerificacaoErro.Condicional), "Prestador", cod + "1"));
                    }
                    else
                    {
                        validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao(cod + "1", TipoVerificacaoErro.Bloqueante), "Prestador", cod + "1"));
                    }
                }
                try
                {
                    AtribuirNumeroPessoa(prestadorServicoEscrituracaoAcao.Pessoa.NumeroPessoa);
                }
                catch (Exception exc)
                {
                    if (prestadorServicoEscrituracaoAcao.Pessoa.NumeroPessoa == 0)
                    {
                        validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao(cod, TipoVerificacaoErro.Condicional), "Prestador", cod));
                    }
                    else
                    {
                        validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao(cod, TipoVerificacaoErro.Bloqueante), "Prestador", cod));
                    }
                }
                try
                {
                    AtribuirNumeroSequencialDocumento(prestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento);
                }
                catch (Exception exc)
                {
                    if (prestadorServicoEscrituracaoAcao.FormularioCadastral.Documento.NumeroSequencialDocumento == 0)
                    {
                        validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao(cod, TipoVerificacaoErro.Condicional), "Prestador", cod));
                    }
                    else
                    {
                        validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao(cod, TipoVerificacaoErro.Bloqueante), "Prestador", cod));
                    }
                }
                try
                {
                    AtribuirNumeroSequencialPrestadorServicoEscrituracaoAcao(prestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao);
                }
                catch (Exception exc)
                {
                    if (prestadorServicoEscrituracaoAcao.NumeroSequencialPrestadorServicoEscrituracaoAcao == 0)
                    {
                        validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao(cod, TipoVerificacaoErro.Condicional), "Prestador", cod));
                    }
                    else
                    {
                        validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao(cod, TipoVerificacaoErro.Bloqueante), "Prestador", cod));
                    }
                }
                #endregion

                #region endereco prestador

                try
                {
                    // An empty address list throws here and skips the per-address checks; the
                    // outer catch reports it under the section code as Condicional.
                    AttribuirListaEnderecos(prestadorServicoEscrituracaoAcao.EnderecosPrestadorServicoEscrituracaoAcao);

                    foreach (EnderecoPrestadorServicoEscrituracaoAcao enderecoPrestadorServicoEscrituracaoAcao in prestadorServicoEscrituracaoAcao.EnderecosPrestadorServicoEscrituracaoAcao)
                    {
                        #region Atributos
                        try
                        {
                            // Address fields are checked on a separate EnderecoNegocios instance.
                            // The literal codes such as 4 and 11 identify address fields and are
                            // used without cod in front.
                            endereco.AtribuirBairro(enderecoPrestadorServicoEscrituracaoAcao.NomeBairro);
                        }
                        catch (Exception exc)
                        {
                            validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao("4", TipoVerificacaoErro.Bloqueante), "EnderecoPrestador", "4"));
                        }

                        try
                        {
                            endereco.AtribuirDDDTelefone(enderecoPrestadorServicoEscrituracaoAcao.NumeroDddTelefone);
                        }
                        catch (Exception exc)
                        {
                            if (enderecoPrestadorServicoEscrituracaoAcao.NumeroDddTelefone.Trim() == "")
                            {
                                validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao("11", TipoVerificacaoErro.Condicional), "EnderecoPrestador", "11"));
                            }
                            else
                            {
                                validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao("11", TipoVerificacaoErro.Bloqueante), "EnderecoPrestador", "11"));
                            }
                        }
                        try
                        {
                            endereco.AtribuirTelefone(enderecoPrestadorServicoEscrituracaoAcao.NumeroTelefone);
                        }
                        catch (Exception exc)
                        {
                            if (enderecoPrestadorServicoEscrituracaoAcao.NumeroTelefone.Trim() == "")
                            {
                                validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao("12", TipoVerificacaoErro.Condicional), "EnderecoPrestador", "12"));
                            }
                            else
                            {
                                validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao("12", TipoVerificacaoErro.Bloqueante), "EnderecoPrestador", "12"));
                            }
                        }
                        try
                        {
                            endereco.AtribuirDDDFax(enderecoPrestadorServicoEscrituracaoAcao.NumeroDddFax);
                        }
                        catch (Exception exc)
                        {
                            if (enderecoPrestadorServicoEscrituracaoAcao.NumeroDddFax.Trim() == "")
                            {
                                validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao("13", TipoVerificacaoErro.Condicional), "EnderecoPrestador", "13"));
                            }
                            else
                            {
                                validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao("13", TipoVerificacaoErro.Bloqueante), "EnderecoPrestador", "13"));
                            }
                        }

                        try
                        {
                            endereco.AtribuirFax(enderecoPrestadorServicoEscrituracaoAcao.NumeroFax);
                        }
                        catch (Exception exc)
                        {
                            if (enderecoPrestadorServicoEscrituracaoAcao.NumeroFax.Trim() == "")
                            {
                                validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao("14", TipoVerificacaoErro.Condicional), "EnderecoPrestador", "14"));
                            }
                            else
                            {
                                validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao("14", TipoVerificacaoErro.Bloqueante), "EnderecoPrestador", "14"));
                            }
                        }

                        try
                        {
                            endereco.AtribuirEmail(enderecoPrestadorServicoEscrituracaoAcao.TextoEnderecoEmail);
                        }
                        catch (Exception exc)
                        {
                            if (enderecoPrestadorServicoEscrituracaoAcao.TextoEnderecoEmail.Trim() == "")
                            {
                                validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao("15", TipoVerificacaoErro.Condicional), "EnderecoPrestador", "15"));
                            }
                            else
                            {
                                validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao("15", TipoVerificacaoErro.Bloqueante), "EnderecoPrestador", "15"));
                            }
                        }

                        try
                        {
                            endereco.AtribuirLogradouro(enderecoPrestadorServicoEscrituracaoAcao.NomeLogradouro);
                        }
                        catch (Exception exc)
                        {
                            validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao("2", TipoVerificacaoErro.Bloqueante), "EnderecoPrestador", "2"));
                        }

                        try
                        {
                            endereco.AtribuirCEP(enderecoPrestadorServicoEscrituracaoAcao.CodigoCep);
                        }
                        catch (Exception exc)
                        {
                            validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao("5", TipoVerificacaoErro.Bloqueante), "EnderecoPrestador", "5"));
                        }

                        try
                        {
                            endereco.AtribuirComplemento(enderecoPrestadorServicoEscrituracaoAcao.TextoComplementoEndereco);
                        }
                        catch (Exception exc)
                        {
                            if (enderecoPrestadorServicoEscrituracaoAcao.TextoComplementoEndereco.Trim() == "")
                            {
                                validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao("3", TipoVerificacaoErro.Condicional), "EnderecoPrestador", "3"));
                            }
                            else
                            {
                                validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao("3", TipoVerificacaoErro.Bloqueante), "EnderecoPrestador", "3"));
                            }
                        }
                        try
                        {
                            // The second argument is true for any country code other than
                            // OPCAO_PAIS_BRASIL; the state check below receives the same flag.
                            endereco.AtribuirMunicipio(
                                enderecoPrestadorServicoEscrituracaoAcao.CodigoCidade,
                                enderecoPrestadorServicoEscrituracaoAcao.CodigoPais.CodigoPais != OPCAO_PAIS_BRASIL);
                        }
                        catch (Exception exc)
                        {
                            validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao("10", TipoVerificacaoErro.Bloqueante), "EnderecoPrestador", "10"));
                        }
                        try
                        {
                            endereco.AtribuirPais(enderecoPrestadorServicoEscrituracaoAcao.CodigoPais);
                        }
                        catch (Exception exc)
                        {
                            validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao("7", TipoVerificacaoErro.Bloqueante), "EnderecoPrestador", "7"));
                        }
                        try
                        {
                            endereco.AtribuirSubTipoEndereco(enderecoPrestadorServicoEscrituracaoAcao.SubTipoEndereco);
                        }
                        catch (Exception exc)
                        {
                            validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao("1", TipoVerificacaoErro.Bloqueante), "EnderecoPrestador", "1"));
                        }

                        try
                        {
                            endereco.AtribuirUF(
                                enderecoPrestadorServicoEscrituracaoAcao.SiglaUnidadeFederativa,
                                enderecoPrestadorServicoEscrituracaoAcao.CodigoPais.CodigoPais != OPCAO_PAIS_BRASIL);
                        }
                        catch (Exception exc)
                        {
                            validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao("8", TipoVerificacaoErro.Bloqueante), "EnderecoPrestador", "8"));
                        }
                        #endregion
                    }

                }
                catch (Exception exc)
                {
                    validador.Add(new Validador(exc.Message, erroFormCad.RetornaExcecao(cod, TipoVerificacaoErro.Condicional), "Prestador", cod));
                }

                #endregion

                // indice follows the foreach position so _linhaSelecionada matches the row under
                // check.
                indice++;
            }

            // Restored so a screen that ran the validation keeps editing the row it had selected.
            _linhaSelecionada = linhaSelecionadaAnterior;
            _prestadorServicoEscrituracaoAcao = prestadorSelecionadoAnterior;

            // When providers are declared and rows exist, at least one open row is expected; if
            // every row has an end date, DATA_FINALINCORRETA_03_PRESTADOR is added once.
            if (_prestadoresServicoEscrituracaoAcao != null &&
                _prestadoresServicoEscrituracaoAcao.Count > 0 &&
                _indicadorExistePrestador)
            {
                if (!existeAberto)
                {
                    validador.Add(new Validador("DATA_FINALINCORRETA_03_PRESTADOR", erroFormCad.RetornaExcecao(cod, TipoVerificacaoErro.Condicional), "Prestador", cod));
                }
            }

            return validador;
        }

        #endregion

        #region Quantidade de Registros

        /// <summary>
        /// Counts the stored rows for the given document in the database, ignoring the in-memory
        /// list.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (PrestadorServicoEscrituracaoAcaoDados dados = new PrestadorServicoEscrituracaoAcaoDados(Database, ASSINATURA_PRESTADOR_SERVICO_ESCRITURACAO_ACAO_DADOS))
                {
                    return dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion
    }
}
