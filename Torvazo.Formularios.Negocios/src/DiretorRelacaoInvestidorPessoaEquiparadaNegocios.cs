/*
 * Manages the director entries of one registration document: it loads stored rows with their
 * responsibility type and addresses, keeps them in a working list, and edits one entry at a time
 * in a buffer chosen by row index. Callers pick a row with AtribuirLinhaSelecionada (or -1 for a
 * new entry) and fill the buffer through the validating Atribuir methods, calling
 * AtribuirCodigoTipoResponsabilidade before the date setters. They then copy the buffer back with
 * AdicionarNaLista or queue its deletion with RemoverNaLista. Nothing reaches the database until
 * Salvar, which inserts or updates every entry, rewrites its addresses, runs queued deletions,
 * flags the document and reloads the list. XML import, reuse of an older document and the
 * VerificarErros scan all work on the same list, buffer and index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Utilidades;
using System.Data.SqlClient;
using System.Transactions;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Instances hold state for one document at a time: the working list, the buffer, the selected
    /// index and the deletion queue persist between calls until Salvar resets and reloads them.
    /// </summary>
    public class DiretorRelacaoInvestidorPessoaEquiparadaNegocios : NegociosBase
    {
        /// <summary>
        /// File name appended after a backslash to the folder path in ExportarXml, and in
        /// ImportarXml when the given path contains no ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "DRI.xml";
        /// <summary>
        /// Signature handed unchanged to every DiretorRelacaoInvestidorPessoaEquiparadaDados
        /// created in this class.
        /// </summary>
        private const string ASSINATURA_DIRETOR_RELACAO_INVESTIDOR_PESSOA_EQUIPARADA = "22EC7038-9A1F-412d-A818-8EE8A192946F";
        private const string ASSINATURA_DIRETOR_RELACAO_INVESTIDOR = "634567C5-89A4-4996-A2AB-92A791CC1917";
        /// <summary>
        /// Handed to each EnderecoDiretorRelacaoInvestidorDados instance.
        /// </summary>
        private const string ASSINATURA_ENDERECO_DIRETOR_RELACAO_INVESTIDORES = "634567C5-89A4-4996-A2AB-92A791CC1917";
        /// <summary>
        /// Handed to each DocumentoDados instance.
        /// </summary>
        private const string ASSINATURA_DOCUMENTOS = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        /// <summary>
        /// Compared with each address's country code in VerificarErros; any other code, 0 included,
        /// makes the city and state checks run with their foreign flag set to true.
        /// </summary>
        private const Int32 OPCAO_PAIS_BRASIL = 31;

        /// <summary>
        /// Document the entries belong to. Its reference date bounds the years of start and end
        /// dates, decides whether the overlap checks run, and is stamped with its version on new
        /// entries. The constructors, AtribuirNumeroSequencialDocumento (only when no number was
        /// held), ReaproveitarFormularioCadastral and ImportarXml set it.
        /// </summary>
        Documento _documento;
        /// <summary>
        /// Created lazily by the date setters when still null and rebuilt on every
        /// AtribuirNumeroSequencialDocumento call; here it only supplies the company's constitution
        /// date.
        /// </summary>
        FormularioCadastralNegocios _formularioCadastralNegocios;
        
        /// <summary>
        /// Zero means no document loaded yet. AtribuirNumeroSequencialDocumento uses that to choose
        /// between loading the document and only stamping the buffer.
        /// </summary>
        long _numeroSequencialDocumento = 0;
        /// <summary>
        /// Receives the person's type, name and identification alongside the buffer, so
        /// VerificarPessoa, IncluirAlteracaoPessoa and Salvar act on the last values assigned.
        /// </summary>
        PessoaNegocios _pessoaNegocios = new PessoaNegocios();
        /// <summary>
        /// Working list of entries. Rows are added, replaced or removed here, and only Salvar
        /// persists them.
        /// </summary>
        List<DiretorRelacaoInvestidorPessoaEquiparada> _diretoresRelacaoInvestidorPessoaEquiparada = new List<DiretorRelacaoInvestidorPessoaEquiparada>();
        /// <summary>
        /// Edit buffer. AtribuirLinhaSelecionada fills it with a copy of the selected row, the
        /// Atribuir methods validate values into it, and AdicionarNaLista copies it back into the
        /// list.
        /// </summary>
        DiretorRelacaoInvestidorPessoaEquiparada _diretorRelacaoInvestidorPessoaEquiparada = new DiretorRelacaoInvestidorPessoaEquiparada();
        /// <summary>
        /// Entries queued for deletion. Each needs only its document number and director number,
        /// which are the two values Salvar passes to Excluir.
        /// </summary>
        List<DiretorRelacaoInvestidorPessoaEquiparada> _diretoresRelacaoInvestidorPessoaEquiparadaExclusao = new List<DiretorRelacaoInvestidorPessoaEquiparada>();
        /// <summary>
        /// List index of the row being edited, or -1 for a new entry. The overlap scans in both
        /// date setters skip this index so a row is never compared with itself.
        /// </summary>
        int _linhaSelecionada = -1;

        /// <summary>
        /// True only while ImportarXml handles a document that already has a delivery protocol;
        /// Salvar then keeps the reference date and version read from the XML.
        /// </summary>
        bool _importandoDocumentoEntregue = false;

        /// <summary>
        /// Leaves _documento null and the number at 0. AtribuirNumeroSequencialDocumento,
        /// ImportarXml or ReaproveitarFormularioCadastral must run before date validation or
        /// saving, because those paths read _documento.
        /// </summary>
        public DiretorRelacaoInvestidorPessoaEquiparadaNegocios() { }

        /// <summary>
        /// Reads the stored entries of the document and gives each the responsibility type detail
        /// whose CodigoOpcao equals its code. Codes of 0 or less get no lookup, and a code with no
        /// match keeps whatever DetalheDominio the data layer returned. The type list is fetched
        /// again for every row with a positive code.
        /// </summary>
        public List<DiretorRelacaoInvestidorPessoaEquiparada> Listar(long numeroSequencialDocumento)
        {
            List<DiretorRelacaoInvestidorPessoaEquiparada> lista = new List<DiretorRelacaoInvestidorPessoaEquiparada>();
            using (DiretorRelacaoInvestidorPessoaEquiparadaDados diretorDados = new DiretorRelacaoInvestidorPessoaEquiparadaDados(Database, ASSINATURA_DIRETOR_RELACAO_INVESTIDOR_PESSOA_EQUIPARADA))
            {
                foreach (DiretorRelacaoInvestidorPessoaEquiparada diretor in diretorDados.Listar(numeroSequencialDocumento))
                {
                    if (diretor.CodigoTipoResponsabilidade > 0)
                    {
                        foreach (DetalheDominio detalheDominio in ListarTiposResponsabilidade())
                        {
                            // The break keeps the first match if the domain list holds more than
                            // one detail with the same option code.
                            if (detalheDominio.Dominio.CodigoOpcao == diretor.CodigoTipoResponsabilidade)
                            {
                                diretor.DetalheDominio = detalheDominio;
                                break;
                            }
                        }
                    }
                    lista.Add(diretor);
                }
            }
            return lista;
        }

        /// <summary>
        /// Same loading as the single-argument constructor, except that the onlyEnet flag is passed
        /// through to DocumentoDados.Selecionar.
        /// </summary>
        public DiretorRelacaoInvestidorPessoaEquiparadaNegocios(long numeroSequencialDocumento, bool onlyEnet)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTOS))
            {
                _documento = documentoDados.Selecionar(_numeroSequencialDocumento, onlyEnet);
            }
            // With at least one entry, selecting row 0 puts a copy of the first entry in the
            // buffer; an empty list leaves a blank buffer and index -1.
            _diretoresRelacaoInvestidorPessoaEquiparada.AddRange(Listar(numeroSequencialDocumento));
            if (_diretoresRelacaoInvestidorPessoaEquiparada.Count > 0)
                AtribuirLinhaSelecionada(0);
            else
                AtribuirLinhaSelecionada(-1);
            //carregar os endereços da lista
            using (EnderecoDiretorRelacaoInvestidorDados enderecoDiretorRelacaoInvestidorDados = new EnderecoDiretorRelacaoInvestidorDados(Database, ASSINATURA_ENDERECO_DIRETOR_RELACAO_INVESTIDORES))
            {
                // Addresses are read per entry by that entry's own document number and director
                // number, then appended to the entry's address list.
                foreach (DiretorRelacaoInvestidorPessoaEquiparada diretorRelacaoInvestidorPessoaEquiparada in _diretoresRelacaoInvestidorPessoaEquiparada)
                {
                    foreach (EnderecoDiretorRelacaoInvestidor enderecoDiretorRelacaoInvestidor in enderecoDiretorRelacaoInvestidorDados.Listar(diretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento, diretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor))
                    {
                        // An address flagged for the auxiliary country table carries only a code.
                        // The lookup takes that code with an empty name and copies the stored name
                        // back. When the lookup returns null, the member is replaced by an empty
                        // Pais, so the unmatched code is dropped.
                        if (enderecoDiretorRelacaoInvestidor.IndicadorUtilizacaoAuxiliarPais)
                        {
                            PaisNegocios paisNegocios = new PaisNegocios();
                            Pais pais = new Pais();
                            pais = paisNegocios.SelecionarTabelaAuxiliar(enderecoDiretorRelacaoInvestidor.CodigoPais.CodigoPais, "");
                            if (pais != null)
                            {
                                enderecoDiretorRelacaoInvestidor.CodigoPais.NomePais = pais.NomePais;
                            }
                            else enderecoDiretorRelacaoInvestidor.CodigoPais = new Pais();
                        }
                        // Same pattern for the state, copying both name and abbreviation; a failed
                        // lookup leaves a blank Estado.
                        if (enderecoDiretorRelacaoInvestidor.IndicadorUtilizacaoAuxiliarUnidadeFederativa)
                        {
                            EstadoNegocios estadoNegocios = new EstadoNegocios();
                            Estado estado = new Estado();
                            estado = estadoNegocios.SelecionarTabelaAuxiliar(enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa.CodigoEstado, "");
                            if (estado != null)
                            {
                                enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa.NomeEstado = estado.NomeEstado;
                                enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa.SiglaEstado = estado.SiglaEstado;
                            }
                            else enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa = new Estado();
                        }
                        // Same pattern for the city; a failed lookup leaves a blank Municipio.
                        if (enderecoDiretorRelacaoInvestidor.IndicadorUtilizacaoAuxiliarCidade)
                        {
                            MunicipioNegocios municipioNegocio = new MunicipioNegocios();
                            Municipio municipio = new Municipio();
                            municipio = municipioNegocio.SelecionarTabelaAuxiliar(enderecoDiretorRelacaoInvestidor.CodigoCidade.CodigoMunicipio, "");
                            if (municipio != null)
                            {
                                enderecoDiretorRelacaoInvestidor.CodigoCidade.NomeMunicipio = municipio.NomeMunicipio;
                            }
                            else enderecoDiretorRelacaoInvestidor.CodigoCidade = new Municipio();
                        }
                        diretorRelacaoInvestidorPessoaEquiparada.EnderecosDiretorRelacaoInvestidor.Add(enderecoDiretorRelacaoInvestidor);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the document with the default selection, then the entries with their
        /// responsibility details, selects the first row if there is one, and fills each address's
        /// country, state and city names from the auxiliary tables.
        /// </summary>
        public DiretorRelacaoInvestidorPessoaEquiparadaNegocios(long numeroSequencialDocumento)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTOS))
            {
                _documento = documentoDados.Selecionar(_numeroSequencialDocumento);
            }
            _diretoresRelacaoInvestidorPessoaEquiparada.AddRange(Listar(numeroSequencialDocumento));
            if (_diretoresRelacaoInvestidorPessoaEquiparada.Count > 0)
                AtribuirLinhaSelecionada(0);
            else
                AtribuirLinhaSelecionada(-1);
            //carregar os endereços da lista
            using (EnderecoDiretorRelacaoInvestidorDados enderecoDiretorRelacaoInvestidorDados = new EnderecoDiretorRelacaoInvestidorDados(Database, ASSINATURA_ENDERECO_DIRETOR_RELACAO_INVESTIDORES))
            {
                // This address loop repeats the one in the other constructor and the one at the
                // end of Salvar, so a change to the lookup rules has to be made in all three
                // places.
                foreach (DiretorRelacaoInvestidorPessoaEquiparada diretorRelacaoInvestidorPessoaEquiparada in _diretoresRelacaoInvestidorPessoaEquiparada)
                {
                    foreach (EnderecoDiretorRelacaoInvestidor enderecoDiretorRelacaoInvestidor in enderecoDiretorRelacaoInvestidorDados.Listar(diretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento, diretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor))
                    {
                        if (enderecoDiretorRelacaoInvestidor.IndicadorUtilizacaoAuxiliarPais)
                        {
                            PaisNegocios paisNegocios = new PaisNegocios();
                            Pais pais = new Pais();
                            pais = paisNegocios.SelecionarTabelaAuxiliar(enderecoDiretorRelacaoInvestidor.CodigoPais.CodigoPais, "");
                            if (pais != null)
                            {
                                enderecoDiretorRelacaoInvestidor.CodigoPais.NomePais = pais.NomePais;
                            }
                            else enderecoDiretorRelacaoInvestidor.CodigoPais = new Pais();
                        }
                        if (enderecoDiretorRelacaoInvestidor.IndicadorUtilizacaoAuxiliarUnidadeFederativa)
                        {
                            EstadoNegocios estadoNegocios = new EstadoNegocios();
                            Estado estado = new Estado();
                            estado = estadoNegocios.SelecionarTabelaAuxiliar(enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa.CodigoEstado, "");
                            if (estado != null)
                            {
                                enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa.NomeEstado = estado.NomeEstado;
                                enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa.SiglaEstado = estado.SiglaEstado;
                            }
                            else enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa = new Estado();
                        }
                        if (enderecoDiretorRelacaoInvestidor.IndicadorUtilizacaoAuxiliarCidade)
                        {
                            MunicipioNegocios municipioNegocio = new MunicipioNegocios();
                            Municipio municipio = new Municipio();
                            municipio = municipioNegocio.SelecionarTabelaAuxiliar(enderecoDiretorRelacaoInvestidor.CodigoCidade.CodigoMunicipio, "");
                            if (municipio != null)
                            {
                                enderecoDiretorRelacaoInvestidor.CodigoCidade.NomeMunicipio = municipio.NomeMunicipio;
                            }
                            else enderecoDiretorRelacaoInvestidor.CodigoCidade = new Municipio();
                        }
                        diretorRelacaoInvestidorPessoaEquiparada.EnderecosDiretorRelacaoInvestidor.Add(enderecoDiretorRelacaoInvestidor);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new list on each call from a fresh PessoaNegocios, so the result does not
        /// depend on the values held in _pessoaNegocios.
        /// </summary>
        public IList<Pessoa> ListarPessoas()
        {
            List<Pessoa> pessoas = new List<Pessoa>();
            pessoas.AddRange(new PessoaNegocios().Pessoas());
            return pessoas;
        }

        /// <summary>
        /// Delegates to the data layer. The bare throw in the catch rethrows with the original
        /// stack trace.
        /// </summary>
        public IList<DiretorRelacaoInvestidorPessoaEquiparada> CarregarListaTelaDRI(long numeroSequencialDocumento,int codigoTabelaDominio)
        {
            try
            {
                using (DiretorRelacaoInvestidorPessoaEquiparadaDados dri = new DiretorRelacaoInvestidorPessoaEquiparadaDados(Database, ASSINATURA_DIRETOR_RELACAO_INVESTIDOR_PESSOA_EQUIPARADA))
                {
                    return dri.CarregarListaTelaDRI(numeroSequencialDocumento,codigoTabelaDominio);
                }
            }
            catch (Exception)
            {
                
                throw;
            }
        }

        /// <summary>
        /// Lists the responsibility type options in the domain version that is current for
        /// _numeroSequencialDocumento, so that field must already be set.
        /// </summary>
        public IList<DetalheDominio> ListarTiposResponsabilidade()
        {
            return ListarDominios(0, TipoDominio.TiposResponsabilidadesDRI, TipoDominio.Nenhum, 0);
        }

        /// <summary>
        /// Reads directly from the database without touching the working list or the buffer.
        /// </summary>
        public IList<EnderecoDiretorRelacaoInvestidor> ListarEnderecos(long numeroSequencialDocumento, Int32 numeroDiretorRelacaoInvestidor)
        {
            EnderecoDiretorRelacaoInvestidorDados enderecoDiretorRelacaoInvestidorDados = new EnderecoDiretorRelacaoInvestidorDados(Database, ASSINATURA_ENDERECO_DIRETOR_RELACAO_INVESTIDORES);
            return enderecoDiretorRelacaoInvestidorDados.Listar(numeroSequencialDocumento, numeroDiretorRelacaoInvestidor);
        }

        /// <summary>
        /// Replaces the buffer's addresses. The buffer list is cleared first, then each item goes
        /// through AdicionarEndereco. A caller passing the buffer's own list would see it emptied
        /// before the loop, which is why VerificarErros passes a copy.
        /// </summary>
        public void AttribuirListaEnderecos(IList<EnderecoDiretorRelacaoInvestidor> enderecosDiretorRelacaoInvestidor)
        {
            _diretorRelacaoInvestidorPessoaEquiparada.EnderecosDiretorRelacaoInvestidor.Clear();
            foreach (EnderecoDiretorRelacaoInvestidor endereco in enderecosDiretorRelacaoInvestidor)
            {
                _diretorRelacaoInvestidorPessoaEquiparada.AdicionarEndereco(endereco);
            }
        }

        /// <summary>
        /// When the buffer has no addresses, returns the list of the working-list entry that
        /// matches both keys. Otherwise, or when no entry matches, the buffer's own list is
        /// returned. The returned list is the live one, not a copy.
        /// </summary>
        public IList<EnderecoDiretorRelacaoInvestidor> RetornarListaEnderecos(long numeroSequencialDocumento, Int32 numeroDiretorRelacaoInvestidor)
        {
            if (_diretorRelacaoInvestidorPessoaEquiparada.EnderecosDiretorRelacaoInvestidor.Count == 0)
            {
                foreach (DiretorRelacaoInvestidorPessoaEquiparada resultado in _diretoresRelacaoInvestidorPessoaEquiparada)
                {
                    if (resultado.FormularioCadastral.Documento.NumeroSequencialDocumento == numeroSequencialDocumento && resultado.NumeroDiretorRelacaoInvestidor == numeroDiretorRelacaoInvestidor)
                    {
                        return resultado.EnderecosDiretorRelacaoInvestidor;
                    }
                }
            }
            return _diretorRelacaoInvestidorPessoaEquiparada.EnderecosDiretorRelacaoInvestidor;
        }

        /// <summary>
        /// Walks backwards so that Remove does not shift items that have not been visited yet.
        /// Every buffer address whose owning entry matches both the document number and the
        /// director number is removed.
        /// </summary>
        public void ExcluirEnderecoListaEnderecos(long numeroSequencialDocumento, Int32 numeroDiretorRelacaoInvestidor)
        {
            for (int i = _diretorRelacaoInvestidorPessoaEquiparada.EnderecosDiretorRelacaoInvestidor.Count - 1; i >= 0; i--)
            {
                EnderecoDiretorRelacaoInvestidor endereco = _diretorRelacaoInvestidorPessoaEquiparada.EnderecosDiretorRelacaoInvestidor[i];
                if (endereco.DiretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento == numeroSequencialDocumento && endereco.DiretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor == numeroDiretorRelacaoInvestidor)
                    _diretorRelacaoInvestidorPessoaEquiparada.EnderecosDiretorRelacaoInvestidor.Remove(endereco);
            }
        }

        public void AtribuirNumeroDiretorRelacaoInvestidorExclusao(long numeroSequencialDocumento, Int32 numeroDiretorRelacaoInvestidor)
        {
            // Director number 0 is rejected with ValorInvalidoExcecao. The queued stub carries
            // only the two keys, which is all that Salvar reads from it.
            if (numeroDiretorRelacaoInvestidor != 0)
            {
                DiretorRelacaoInvestidorPessoaEquiparada diretorRelacaoInvestidorPessoaEquiparada = new DiretorRelacaoInvestidorPessoaEquiparada();
                diretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                diretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor = numeroDiretorRelacaoInvestidor;
                _diretoresRelacaoInvestidorPessoaEquiparadaExclusao.Add(diretorRelacaoInvestidorPessoaEquiparada);
            }
            else
                throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_VALOR_INVALIDO);
        }

        /// <summary>
        /// When a document number is already held, only the buffer's document number changes. When
        /// none is held (0), the argument is adopted and its document loaded. Either way the
        /// formulário helper is rebuilt from the held number, not from the argument. Example: held
        /// 0, argument 57 → document 57 is loaded and the helper built for 57. Held 57, argument 60
        /// → the buffer gets 60 and the helper is still built for 57.
        /// </summary>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            if (_numeroSequencialDocumento != 0)
                _diretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
            else
            {
                _numeroSequencialDocumento = numeroSequencialDocumento;
                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTOS))
                {
                    _documento = documentoDados.Selecionar(_numeroSequencialDocumento);
                }
            }
            _formularioCadastralNegocios = new FormularioCadastralNegocios(_numeroSequencialDocumento);
        }

        /// <summary>
        /// Reads the buffer, not the _numeroSequencialDocumento field.
        /// </summary>
        public long RetornarNumeroSequencialDocumento()
        {
            return _diretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento;
        }

        public void AtribuirNumeroPessoa(Int32 numeroPessoa)
        {
            // Only the buffer changes; _pessoaNegocios is not given the number.
            _diretorRelacaoInvestidorPessoaEquiparada.Pessoa.NumeroPessoa = numeroPessoa;
        }

        public Int32 RetornarNumeroPessoa()
        {
            return _diretorRelacaoInvestidorPessoaEquiparada.Pessoa.NumeroPessoa;
        }

        public DiretorRelacaoInvestidorPessoaEquiparada RetornarDiretorRelacaoInvestidorPessoaEquiparada()
        {
            return _diretorRelacaoInvestidorPessoaEquiparada;
        }

        public List<DiretorRelacaoInvestidorPessoaEquiparada> RetornarListaDiretorRelacaoInvestidorPessoaEquiparada()
        {
            return _diretoresRelacaoInvestidorPessoaEquiparada;
        }

        public void LimparPessoa()
        {
            // Resets only the _pessoaNegocios helper; the buffer's Pessoa keeps its values.
            _pessoaNegocios.CarregarNovaEntidade();
        }

        /// <summary>
        /// Blank or whitespace-only names, and names failing Funcoes.ValidarNomes, raise
        /// ValorInvalidoExcecao. Accepted names are trimmed and written both to the buffer and to
        /// _pessoaNegocios. A null argument throws NullReferenceException at Trim instead.
        /// </summary>
        public void AtribuirNomePessoa(string nomePessoa)
        {
            if (nomePessoa.Trim() != "")
            {
                if (Funcoes.ValidarNomes(nomePessoa))
                {
                    _diretorRelacaoInvestidorPessoaEquiparada.Pessoa.NomePessoa = nomePessoa.Trim();
                    _pessoaNegocios.AtribuirNomePessoa(nomePessoa.Trim());
                }
                else
                    throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_VALOR_INVALIDO);
            }
            else
                throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_VALOR_INVALIDO);
        }

        public string RetornarNomePessoa()
        {
            // Trim throws NullReferenceException if the buffer's name is null.
            return _diretorRelacaoInvestidorPessoaEquiparada.Pessoa.NomePessoa.Trim();
        }

        /// <summary>
        /// Only emptiness is checked here. The buffer gets the type and the trimmed identification
        /// before _pessoaNegocios is called, so an exception from that helper propagates with the
        /// buffer already updated.
        /// </summary>
        public void AtribuirIdentificacaoPessoa(string IdentificacaoPessoa, TipoPessoa tipo)
        {
            if (IdentificacaoPessoa.Trim() != "")
            {
                _diretorRelacaoInvestidorPessoaEquiparada.Pessoa.TipoPessoa = tipo;
                _diretorRelacaoInvestidorPessoaEquiparada.Pessoa.IdentificacaoPessoa = IdentificacaoPessoa.Trim();
                _pessoaNegocios.AtribuirTipo(tipo);
                _pessoaNegocios.AtribuirCpfCnpj(IdentificacaoPessoa.Trim());
            }
            else
                throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_VALOR_INVALIDO);
        }

        /// <summary>
        /// Any exception from either step is replaced by ValorInvalidoExcecao with the generic
        /// invalid-value message, and the original message is lost.
        /// </summary>
        public void AtribuirTipoPessoa(TipoPessoa tipo)
        {
            try
            {
                _diretorRelacaoInvestidorPessoaEquiparada.Pessoa.TipoPessoa = tipo;
                _pessoaNegocios.AtribuirTipo(tipo);
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_VALOR_INVALIDO);
            }
        }

        public string RetornarIdentificacaoPessoa()
        {
            return _diretorRelacaoInvestidorPessoaEquiparada.Pessoa.IdentificacaoPessoa.Trim();
        }

        /// <summary>
        /// Checks run in this order: not blank, parseable with Idioma.Cultura, not later than now,
        /// year not after the document's reference year, not before the constitution date, and, for
        /// reference years before 2019, no clash with another entry of the same responsibility
        /// type. The buffer receives the parsed date as soon as parsing succeeds, so a later failed
        /// check still leaves it stored.
        /// </summary>
        public void AtribuirDataInicioCondicaoDiretorRelacaoInvestidor(string data)
        {
            DateTime dataOld = new DateTime();
            dataOld = DateTime.MinValue;

            // Slashes are removed before the blank test, so a masked but empty field such as "  /
            // /    " gets the not-filled message rather than the invalid-date one.
            if (!string.IsNullOrEmpty(data.Replace("/", "").Trim()))
            {
                try
                {
                    dataOld = DateTime.Parse(data, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_DATA_INVALIDA);
                }
                _diretorRelacaoInvestidorPessoaEquiparada.DataInicioCondicaoDiretorRelacaoInvestidor = dataOld;
            }
            else
            {
                throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_CAMPO_NAO_PREENCHIDO);
            }

            // The parsed value has no time of day, so it is midnight and a date of today always
            // passes this comparison with DateTime.Now.
            if (_diretorRelacaoInvestidorPessoaEquiparada.DataInicioCondicaoDiretorRelacaoInvestidor > DateTime.Now)
            {
                throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_DATA_MAIOR_DATA_ATUAL);
            }

            // Only years are compared. With a reference date in March of some year, any date in
            // that same year passes, including dates after March.
            if (dataOld.Year <= _documento.DataReferenciaDocumento.Year)
            {
                _diretorRelacaoInvestidorPessoaEquiparada.DataInicioCondicaoDiretorRelacaoInvestidor = dataOld;
            }
            else
            {
                throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_VALOR_INVALIDO);
            }
            
            // Lazy creation uses the held document number, so _numeroSequencialDocumento must be
            // set before this setter runs.
            if (_formularioCadastralNegocios == null)
            {
                _formularioCadastralNegocios = new FormularioCadastralNegocios(_numeroSequencialDocumento);
            }
            
            if (!string.IsNullOrEmpty(_formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()))
            {
                // The constitution date text is parsed with the thread's current culture, while
                // the input above is parsed with Idioma.Cultura.
                if ((_diretorRelacaoInvestidorPessoaEquiparada.DataInicioCondicaoDiretorRelacaoInvestidor < DateTime.Parse(_formularioCadastralNegocios.RetornarDataConstituicaoEmpresa())))
                {
                    throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_DATA_INICIO_PRESTACAO_SERVICO_MENOR_DATA_CONSTITUICAO);
                }
            }

            DateTime DataInicioAtualDRI = DateTime.MinValue;
            DateTime DataInicioViradaDRI = DateTime.MinValue;
            DateTime DataInicioDRITabela = DateTime.MinValue;
            DateTime DataFimDRITabela = DateTime.MinValue;
            Int32 tipoDRITabela = -1;

            DataInicioAtualDRI = _diretorRelacaoInvestidorPessoaEquiparada.DataInicioCondicaoDiretorRelacaoInvestidor;

            // The type code comes from the buffer, so AtribuirCodigoTipoResponsabilidade has to
            // run first for the scan to compare against rows of the intended type.
            tipoDRITabela = _diretorRelacaoInvestidorPessoaEquiparada.CodigoTipoResponsabilidade;

            for (int i = 0; i < _diretoresRelacaoInvestidorPessoaEquiparada.Count; i++)
            {
                if (tipoDRITabela == _diretoresRelacaoInvestidorPessoaEquiparada[i].CodigoTipoResponsabilidade)
                {

                    DataInicioDRITabela = _diretoresRelacaoInvestidorPessoaEquiparada[i].DataInicioCondicaoDiretorRelacaoInvestidor;
                    DataFimDRITabela = _diretoresRelacaoInvestidorPessoaEquiparada[i].DataFimCondicaoDiretorRelacaoInvestidor;
                    // For reference years before 2019, an empty end date on the other row counts
                    // as open-ended (MaxValue). From 2019 on no overlap check runs at all, because
                    // the inner test below repeats the same year condition.
                    if (_documento.DataReferenciaDocumento.Year < 2019)
                    {
                        if (DataFimDRITabela == DateTime.MinValue)
                            DataFimDRITabela = DateTime.MaxValue;
                    }
                    
                     if (_linhaSelecionada != i)
                    {
                        if (_documento.DataReferenciaDocumento.Year < 2019)
                        {
                            // Example: another row of the same type starts on day S and is
                            // open-ended. A start on S equals its start and throws. A start after
                            // S lies strictly inside the range, which ends at MaxValue, and
                            // throws. A start before S passes here; only the end-date setter
                            // catches a range that then crosses S.
                            if (DataInicioDRITabela == DataInicioAtualDRI || DataFimDRITabela == DataInicioAtualDRI)
                            {
                                throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_JA_EXISTE_DRI_CADASTRADO_NESTE_INTERVALO);
                            }
                            else if (DataInicioAtualDRI > DataInicioDRITabela && DataInicioAtualDRI < DataFimDRITabela)
                            {
                                throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_JA_EXISTE_DRI_CADASTRADO_NESTE_INTERVALO);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Blank input, slashes ignored, clears the end date to MinValue, meaning still open, and
        /// skips every check except the overlap scan. Filled input is checked in this order: it
        /// parses, its year is not after the reference year, it is not before the constitution
        /// date, it is not later than now, it is not before the start date, and a start date must
        /// already be present.
        /// </summary>
        public void AtribuirDataFimCondicaoDiretorRelacaoInvestidor(string data)
        {
            DateTime dataOld = new DateTime();
            dataOld = DateTime.MinValue;

            if (!string.IsNullOrEmpty(data.Replace("/", "").Trim()))
            {
                try
                {
                    dataOld = DateTime.Parse(data, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_DATA_INVALIDA);
                }
                // As in the start setter, the buffer is updated before the range checks, so a
                // rejected date remains in it.
                _diretorRelacaoInvestidorPessoaEquiparada.DataFimCondicaoDiretorRelacaoInvestidor = dataOld;

                if (dataOld.Year <= _documento.DataReferenciaDocumento.Year)
                {
                    _diretorRelacaoInvestidorPessoaEquiparada.DataFimCondicaoDiretorRelacaoInvestidor = dataOld;
                }
                else
                {
                    throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_VALOR_INVALIDO);
                }

                if (_formularioCadastralNegocios == null)
                {
                    _formularioCadastralNegocios = new FormularioCadastralNegocios(_numeroSequencialDocumento);
                }
                if (!string.IsNullOrEmpty(_formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()))
                {
                    // The MinValue exemption only matters for a typed date that parses to
                    // DateTime.MinValue; blank input never reaches this branch.
                    if ((_diretorRelacaoInvestidorPessoaEquiparada.DataFimCondicaoDiretorRelacaoInvestidor < DateTime.Parse(_formularioCadastralNegocios.RetornarDataConstituicaoEmpresa())) && (_diretorRelacaoInvestidorPessoaEquiparada.DataFimCondicaoDiretorRelacaoInvestidor != DateTime.MinValue))
                    {
                        throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_DATA_INICIO_PRESTACAO_SERVICO_MENOR_DATA_CONSTITUICAO);
                    }
                }

                if (_diretorRelacaoInvestidorPessoaEquiparada.DataFimCondicaoDiretorRelacaoInvestidor > DateTime.Now)
                {
                    throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_DATA_MAIOR_DATA_ATUAL);
                }
                // An end date equal to the start date is accepted; only a strictly earlier one is
                // rejected.
                if ((_diretorRelacaoInvestidorPessoaEquiparada.DataFimCondicaoDiretorRelacaoInvestidor < _diretorRelacaoInvestidorPessoaEquiparada.DataInicioCondicaoDiretorRelacaoInvestidor) && (_diretorRelacaoInvestidorPessoaEquiparada.DataFimCondicaoDiretorRelacaoInvestidor != DateTime.MinValue))
                {
                    throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_DATA_FINAL_MENOR_DATA_INICIAL);
                }
                // This check comes last, so a missing start date is reported only after the end
                // date has passed every other test.
                if (_diretorRelacaoInvestidorPessoaEquiparada.DataInicioCondicaoDiretorRelacaoInvestidor == DateTime.MinValue)
                {
                    throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_DATA_INVALIDA);
                }
            }
            else
            {
                _diretorRelacaoInvestidorPessoaEquiparada.DataFimCondicaoDiretorRelacaoInvestidor = DateTime.MinValue;
            }

            DateTime DataInicioAtualDRI = DateTime.MinValue;
            DateTime DataFimAtualDRI = DateTime.MinValue;
            DateTime DataInicioDRITabela = DateTime.MinValue;
            DateTime DataFimDRITabela = DateTime.MinValue;
            Int32 tipoDRITabela = -1;

            DataInicioAtualDRI = _diretorRelacaoInvestidorPessoaEquiparada.DataInicioCondicaoDiretorRelacaoInvestidor;
            DataFimAtualDRI = _diretorRelacaoInvestidorPessoaEquiparada.DataFimCondicaoDiretorRelacaoInvestidor;

            tipoDRITabela = _diretorRelacaoInvestidorPessoaEquiparada.CodigoTipoResponsabilidade;


            // An open end date is treated as MaxValue so that the interval tests below see it as
            // running forever.
            if (DataFimAtualDRI == DateTime.MinValue)
            {
                DataFimAtualDRI = DateTime.MaxValue;
            }

            for (int i = 0; i < _diretoresRelacaoInvestidorPessoaEquiparada.Count; i++)
            {
                if (tipoDRITabela == _diretoresRelacaoInvestidorPessoaEquiparada[i].CodigoTipoResponsabilidade)
                {

                    DataInicioDRITabela = _diretoresRelacaoInvestidorPessoaEquiparada[i].DataInicioCondicaoDiretorRelacaoInvestidor;
                    DataFimDRITabela = _diretoresRelacaoInvestidorPessoaEquiparada[i].DataFimCondicaoDiretorRelacaoInvestidor;
                    if (_documento.DataReferenciaDocumento.Year < 2019)
                    {
                        if (DataFimDRITabela == DateTime.MinValue)
                            DataFimDRITabela = DateTime.MaxValue;
                    }
                    
                    if (_linhaSelecionada != i)
                    {
                        if (_documento.DataReferenciaDocumento.Year < 2019)
                        {
                            // Example: another row runs from S to E, and the buffer starts before
                            // S and ends between S and E. No endpoint matches and the buffer's
                            // start is not inside the other range, but start < S and end > S, so
                            // the third test throws. A buffer starting after E passes all three
                            // tests.
                            if (DataInicioDRITabela == DataInicioAtualDRI || DataInicioDRITabela == DataFimAtualDRI || DataFimDRITabela == DataFimAtualDRI || DataFimDRITabela == DataInicioAtualDRI)
                            {
                                throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_JA_EXISTE_DRI_CADASTRADO_NESTE_INTERVALO);
                            }
                            else if (DataInicioAtualDRI > DataInicioDRITabela && DataInicioAtualDRI < DataFimDRITabela)
                            {
                                throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_JA_EXISTE_DRI_CADASTRADO_NESTE_INTERVALO);
                            }
                            else if (DataInicioAtualDRI < DataInicioDRITabela && DataFimAtualDRI > DataInicioDRITabela)
                            {
                                throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_JA_EXISTE_DRI_CADASTRADO_NESTE_INTERVALO);
                            }
                        }
                    }
                }
            }
        }

        public DateTime RetornarDataInicioCondicaoDiretorRelacaoInvestidor()
        {
            return _diretorRelacaoInvestidorPessoaEquiparada.DataInicioCondicaoDiretorRelacaoInvestidor;
        }

        public void AtribuirNumeroDiretorRelacaoInvestidor(Int32 numeroDiretorRelacaoInvestidor)
        {
            _diretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor = numeroDiretorRelacaoInvestidor;
        }

        public Int32 RetornarNumeroDiretorRelacaoInvestidor()
        {
            return _diretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor;
        }

        /// <summary>
        /// Zero is rejected. Any other code is stored even when no responsibility type matches it;
        /// in that case DetalheDominio keeps the value it had before.
        /// </summary>
        public void AtribuirCodigoTipoResponsabilidade(int codigoTipoResponsabilidade)
        {
            if (codigoTipoResponsabilidade != 0)
            {
                _diretorRelacaoInvestidorPessoaEquiparada.CodigoTipoResponsabilidade = codigoTipoResponsabilidade;
                foreach (DetalheDominio detalheDominio in ListarTiposResponsabilidade())
                {
                    if (detalheDominio.Dominio.CodigoOpcao == _diretorRelacaoInvestidorPessoaEquiparada.CodigoTipoResponsabilidade)
                    {
                        _diretorRelacaoInvestidorPessoaEquiparada.DetalheDominio = detalheDominio;
                        break;
                    }
                }
            }
            else
                throw new ValorInvalidoExcecao(Mensagens.MENSAGEM_VALOR_INVALIDO);
        }

        public Int32 RetornarCodigoTipoResponsabilidade()
        {
            return _diretorRelacaoInvestidorPessoaEquiparada.CodigoTipoResponsabilidade;
        }

        /// <summary>
        /// Builds a new entity and assigns each listed member from the source. This method does not
        /// clone nested objects such as Pessoa, FormularioCadastral or the address list. Any member
        /// not listed keeps the new entity's default.
        /// </summary>
        public DiretorRelacaoInvestidorPessoaEquiparada ConverterEntidade(DiretorRelacaoInvestidorPessoaEquiparada entidade)
        {
            DiretorRelacaoInvestidorPessoaEquiparada item = new DiretorRelacaoInvestidorPessoaEquiparada();
            item.CodigoIdentificacaoDiretorRelacaoInvestidor = entidade.CodigoIdentificacaoDiretorRelacaoInvestidor;
            item.CodigoTipoResponsabilidade = entidade.CodigoTipoResponsabilidade;
            item.DataFimCondicaoDiretorRelacaoInvestidor = entidade.DataFimCondicaoDiretorRelacaoInvestidor;
            item.DataInicioCondicaoDiretorRelacaoInvestidor = entidade.DataInicioCondicaoDiretorRelacaoInvestidor;
            item.DataReferenciaDocumentoCadastrado = entidade.DataReferenciaDocumentoCadastrado;
            item.DetalheDominio = entidade.DetalheDominio;
            item.EnderecosDiretorRelacaoInvestidor = entidade.EnderecosDiretorRelacaoInvestidor;
            item.FormularioCadastral = entidade.FormularioCadastral;
            item.NumeroDiretorRelacaoInvestidor = entidade.NumeroDiretorRelacaoInvestidor;
            item.Pessoa = entidade.Pessoa;
            item.VersaoDocumentoCadastrado = entidade.VersaoDocumentoCadastrado;
            return item;
        }

        /// <summary>
        /// A non-negative index with a non-empty list loads a copy of that row into the buffer.
        /// Anything else resets the index to -1 and starts a blank buffer. An index at or past
        /// Count throws ArgumentOutOfRangeException from the list indexer.
        /// </summary>
        public void AtribuirLinhaSelecionada(int linha)
        {
            _linhaSelecionada = linha;
            if (_linhaSelecionada >= 0 && _diretoresRelacaoInvestidorPessoaEquiparada.Count > 0)
            {
                _diretorRelacaoInvestidorPessoaEquiparada = new DiretorRelacaoInvestidorPessoaEquiparada();
                _diretorRelacaoInvestidorPessoaEquiparada = ConverterEntidade(_diretoresRelacaoInvestidorPessoaEquiparada[_linhaSelecionada]);
            }
            else
            {
                _linhaSelecionada = -1;
                _diretorRelacaoInvestidorPessoaEquiparada = new DiretorRelacaoInvestidorPessoaEquiparada();
            }
        }

        /// <summary>
        /// With a row selected, a copy of the buffer replaces that row in place. Otherwise the
        /// buffer is stamped with the document's reference date and version and a copy is appended.
        /// The index stays -1 after an append, so a second call without reselecting appends another
        /// copy.
        /// </summary>
        public void AdicionarNaLista()
        {
            if (_linhaSelecionada >= 0)
            {
                _diretoresRelacaoInvestidorPessoaEquiparada[_linhaSelecionada] = ConverterEntidade(_diretorRelacaoInvestidorPessoaEquiparada);
            }
            else
            {
                _diretorRelacaoInvestidorPessoaEquiparada.DataReferenciaDocumentoCadastrado = _documento.DataReferenciaDocumento;
                // Convert.ToInt16 throws OverflowException for a document version above
                // Int16.MaxValue.
                _diretorRelacaoInvestidorPessoaEquiparada.VersaoDocumentoCadastrado = Convert.ToInt16(_documento.NumeroVersaoDocumento);
                _diretoresRelacaoInvestidorPessoaEquiparada.Add(ConverterEntidade(_diretorRelacaoInvestidorPessoaEquiparada));
            }
        }

        /// <summary>
        /// Queues a stub with the buffer's director number, form and person for deletion, then
        /// removes the selected row from the working list. With no row selected (-1), RemoveAt
        /// throws ArgumentOutOfRangeException after the stub has already been queued.
        /// </summary>
        public void RemoverNaLista()
        {
            DiretorRelacaoInvestidorPessoaEquiparada diretorRelacaoInvestidorPessoaEquiparada = new DiretorRelacaoInvestidorPessoaEquiparada();
            diretorRelacaoInvestidorPessoaEquiparada = ConverterEntidade(_diretorRelacaoInvestidorPessoaEquiparada);

            _diretoresRelacaoInvestidorPessoaEquiparadaExclusao.Add(new DiretorRelacaoInvestidorPessoaEquiparada(diretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor,
                diretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor, 0, DateTime.MinValue, DateTime.MinValue, diretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral,
                diretorRelacaoInvestidorPessoaEquiparada.Pessoa, new DetalheDominio(), 0, DateTime.MinValue));

            _diretoresRelacaoInvestidorPessoaEquiparada.RemoveAt(_linhaSelecionada);
        }

        /// <summary>
        /// Persists the working list first, then the queued deletions, then flags the document, and
        /// finally reloads everything from the database. The buffer and the deletion queue are
        /// reset; _linhaSelecionada is not changed.
        /// </summary>
        public void Salvar()
        {
            try
            {
                int numeroDiretorRelacaoInvestidorInserido = 0;
                DiretorRelacaoInvestidorPessoaEquiparada diretorExistente = new DiretorRelacaoInvestidorPessoaEquiparada();
                EnderecoNegocios enderecoNegocios = new EnderecoNegocios();

                foreach (DiretorRelacaoInvestidorPessoaEquiparada diretor in _diretoresRelacaoInvestidorPessoaEquiparada)
                {
                    // Every entry is pointed at the held document, so entries are saved under
                    // _documento whatever document number they carried before.
                    diretor.FormularioCadastral.Documento = _documento;

                    // Entries of the independent-audit responsibility type skip the person save
                    // and keep their current identification code; further down they also get no
                    // addresses written.
                    if (diretor.CodigoTipoResponsabilidade != (int)tiposResponsabilidadesDRI.ResponsavelPelaAuditoriaIndependente)
                    {
                        _pessoaNegocios.AtribuirTipo(diretor.Pessoa.TipoPessoa);
                        _pessoaNegocios.AtribuirNomePessoa(diretor.Pessoa.NomePessoa.Trim());
                        _pessoaNegocios.AtribuirCpfCnpj(diretor.Pessoa.IdentificacaoPessoa.Trim());
                        // The value returned by _pessoaNegocios.Salvar becomes the entry's
                        // identification code.
                        diretor.CodigoIdentificacaoDiretorRelacaoInvestidor = _pessoaNegocios.Salvar();
                    }
                        //se DocumentoEntregue, Importar mantendo a mesma data de origem utilizado do XML
                    if (!_importandoDocumentoEntregue)
                    {
                        // Outside a delivered-document import, an entry missing either its
                        // reference date or its version gets both from the held document; an entry
                        // that has both keeps them.
                        if (diretor.DataReferenciaDocumentoCadastrado == DateTime.MinValue || diretor.VersaoDocumentoCadastrado == 0)
                        {
                            diretor.DataReferenciaDocumentoCadastrado = _documento.DataReferenciaDocumento;
                            diretor.VersaoDocumentoCadastrado = Convert.ToInt16(_documento.NumeroVersaoDocumento);
                        }
                    }
                    
                    // A number of 0 or less means the entry is not stored yet, and the insert
                    // returns its new number. Otherwise the stored row is updated and its existing
                    // number reused for the addresses.
                    if (diretor.NumeroDiretorRelacaoInvestidor <= 0)
                    {
                        using (DiretorRelacaoInvestidorPessoaEquiparadaDados dados = new DiretorRelacaoInvestidorPessoaEquiparadaDados(Database, ASSINATURA_DIRETOR_RELACAO_INVESTIDOR_PESSOA_EQUIPARADA))
                        {
                            numeroDiretorRelacaoInvestidorInserido = dados.Salvar(diretor);
                        }
                    }
                    else
                    {
                        numeroDiretorRelacaoInvestidorInserido = diretor.NumeroDiretorRelacaoInvestidor;
                        diretorExistente.FormularioCadastral.Documento.NumeroSequencialDocumento = diretor.FormularioCadastral.Documento.NumeroSequencialDocumento;
                        diretorExistente.NumeroDiretorRelacaoInvestidor = diretor.NumeroDiretorRelacaoInvestidor;

                        using (DiretorRelacaoInvestidorPessoaEquiparadaDados dadosDiretor = new DiretorRelacaoInvestidorPessoaEquiparadaDados(Database, ASSINATURA_DIRETOR_RELACAO_INVESTIDOR_PESSOA_EQUIPARADA))
                        {
                            dadosDiretor.Atualizar(diretor, diretor);
                        }
                    }

                    using (EnderecoDiretorRelacaoInvestidorDados enderecoDados = new EnderecoDiretorRelacaoInvestidorDados(Database, ASSINATURA_ENDERECO_DIRETOR_RELACAO_INVESTIDORES))
                    {
                        // Addresses are replaced as a set. Every stored address for this director
                        // number under the held document is deleted, then the entry's current list
                        // is written back, so the stored set ends up matching the list.
                        enderecoDados.Excluir(numeroDiretorRelacaoInvestidorInserido, _numeroSequencialDocumento);

                        if (diretor.CodigoTipoResponsabilidade != (int)tiposResponsabilidadesDRI.ResponsavelPelaAuditoriaIndependente)
                        {
                            foreach (EnderecoDiretorRelacaoInvestidor enderecoDiretorRelacaoInvestidor in diretor.EnderecosDiretorRelacaoInvestidor)
                            {
                                // Addresses with a blank street name are skipped, so after this
                                // save they are gone from the database. Each kept address is first
                                // saved as a general address to get its sequence number, then
                                // linked to the held document and the director number obtained
                                // above.
                                if (enderecoDiretorRelacaoInvestidor.NomeLogradouro.Trim() != "")
                                {
                                    enderecoDiretorRelacaoInvestidor.NumeroSequencialEndereco = enderecoNegocios.Salvar(enderecoDiretorRelacaoInvestidor);
                                    enderecoDiretorRelacaoInvestidor.DiretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento = _documento;
                                    enderecoDiretorRelacaoInvestidor.DiretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor = numeroDiretorRelacaoInvestidorInserido;
                                    enderecoDados.Salvar(enderecoDiretorRelacaoInvestidor);
                                }
                            }
                        }
                    }
                }

                using (DiretorRelacaoInvestidorPessoaEquiparadaDados diretorDados = new DiretorRelacaoInvestidorPessoaEquiparadaDados(Database, ASSINATURA_DIRETOR_RELACAO_INVESTIDOR_PESSOA_EQUIPARADA))
                {
                    // Deletions run after all inserts and updates, using the document number and
                    // director number of each queued stub.
                    foreach (DiretorRelacaoInvestidorPessoaEquiparada diretor in _diretoresRelacaoInvestidorPessoaEquiparadaExclusao)
                    {
                        diretorDados.Excluir(diretor.FormularioCadastral.Documento.NumeroSequencialDocumento, diretor.NumeroDiretorRelacaoInvestidor);
                    }
                }

                using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTOS))
                {
                    // Runs after every save that gets this far, including one with an empty list.
                    documentoDados.AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
                }

                // After the reset and reload, the working list reflects the database, including
                // the numbers assigned by inserts. Addresses with a blank street name are no
                // longer present.
                _diretoresRelacaoInvestidorPessoaEquiparada = new List<DiretorRelacaoInvestidorPessoaEquiparada>();
                _diretorRelacaoInvestidorPessoaEquiparada = new DiretorRelacaoInvestidorPessoaEquiparada();
                _diretoresRelacaoInvestidorPessoaEquiparadaExclusao = new List<DiretorRelacaoInvestidorPessoaEquiparada>();
                 _diretoresRelacaoInvestidorPessoaEquiparada.AddRange(Listar(_numeroSequencialDocumento));
                // Same address enrichment as in the constructors.
                using (EnderecoDiretorRelacaoInvestidorDados enderecoDiretorRelacaoInvestidorDados = new EnderecoDiretorRelacaoInvestidorDados(Database, ASSINATURA_ENDERECO_DIRETOR_RELACAO_INVESTIDORES))
                {
                    foreach (DiretorRelacaoInvestidorPessoaEquiparada diretorRelacaoInvestidorPessoaEquiparada in _diretoresRelacaoInvestidorPessoaEquiparada)
                    {
                        foreach (EnderecoDiretorRelacaoInvestidor enderecoDiretorRelacaoInvestidor in enderecoDiretorRelacaoInvestidorDados.Listar(diretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento, diretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor))
                        {
                            if (enderecoDiretorRelacaoInvestidor.IndicadorUtilizacaoAuxiliarPais)
                            {
                                PaisNegocios paisNegocios = new PaisNegocios();
                                Pais pais = new Pais();
                                pais = paisNegocios.SelecionarTabelaAuxiliar(enderecoDiretorRelacaoInvestidor.CodigoPais.CodigoPais, "");
                                if (pais != null)
                                {
                                    enderecoDiretorRelacaoInvestidor.CodigoPais.NomePais = pais.NomePais;
                                }
                                else enderecoDiretorRelacaoInvestidor.CodigoPais = new Pais();
                            }
                            if (enderecoDiretorRelacaoInvestidor.IndicadorUtilizacaoAuxiliarUnidadeFederativa)
                            {
                                EstadoNegocios estadoNegocios = new EstadoNegocios();
                                Estado estado = new Estado();
                                estado = estadoNegocios.SelecionarTabelaAuxiliar(enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa.CodigoEstado, "");
                                if (estado != null)
                                {
                                    enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa.NomeEstado = estado.NomeEstado;
                                    enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa.SiglaEstado = estado.SiglaEstado;
                                }
                                else enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa = new Estado();
                            }
                            if (enderecoDiretorRelacaoInvestidor.IndicadorUtilizacaoAuxiliarCidade)
                            {
                                MunicipioNegocios municipioNegocio = new MunicipioNegocios();
                                Municipio municipio = new Municipio();
                                municipio = municipioNegocio.SelecionarTabelaAuxiliar(enderecoDiretorRelacaoInvestidor.CodigoCidade.CodigoMunicipio, "");
                                if (municipio != null)
                                {
                                    enderecoDiretorRelacaoInvestidor.CodigoCidade.NomeMunicipio = municipio.NomeMunicipio;
                                }
                                else enderecoDiretorRelacaoInvestidor.CodigoCidade = new Municipio();
                            }
                            diretorRelacaoInvestidorPessoaEquiparada.EnderecosDiretorRelacaoInvestidor.Add(enderecoDiretorRelacaoInvestidor);
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        //muda os numeros sequencias dos documentos e o codigo da lista de diretorRelacaoInvestidorPessoaEquiparada para 0, para garantir que insira os registros, e nao faça update
        public void ReaproveitarFormularioCadastral(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            // Loads the new document, then rebuilds the working list from entries stored under the
            // old one.
            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            _documento = documentoNegocios.Selecionar(numeroSequencialDocumentoNovo);
            _numeroSequencialDocumento = numeroSequencialDocumentoNovo;
            Documento = _documento;
            _diretoresRelacaoInvestidorPessoaEquiparada.Clear();
            foreach (DiretorRelacaoInvestidorPessoaEquiparada diretorAntigo in Listar(numeroSequencialDocumentoAntigo))
            {
                // An entry ending today or later is treated as still running: its end date is
                // cleared and it is kept. Entries that ended before today are dropped, and open
                // entries are kept unchanged.
                if (diretorAntigo.DataFimCondicaoDiretorRelacaoInvestidor >= DateTime.Today)
                    diretorAntigo.DataFimCondicaoDiretorRelacaoInvestidor = DateTime.MinValue;
                if (diretorAntigo.DataFimCondicaoDiretorRelacaoInvestidor == DateTime.MinValue)
                    _diretoresRelacaoInvestidorPessoaEquiparada.Add(diretorAntigo);
            }
            using (EnderecoDiretorRelacaoInvestidorDados dados = new EnderecoDiretorRelacaoInvestidorDados(Database, ASSINATURA_ENDERECO_DIRETOR_RELACAO_INVESTIDORES))
            {
                for (int i = 0; i < _diretoresRelacaoInvestidorPessoaEquiparada.Count; i++)
                {
                    _diretoresRelacaoInvestidorPessoaEquiparada[i].EnderecosDiretorRelacaoInvestidor.Clear();
                    // Addresses are read from the old document by the entry's old director number,
                    // so this read must come before that number is zeroed below.
                    _diretoresRelacaoInvestidorPessoaEquiparada[i].EnderecosDiretorRelacaoInvestidor.AddRange(dados.Listar(numeroSequencialDocumentoAntigo, _diretoresRelacaoInvestidorPessoaEquiparada[i].NumeroDiretorRelacaoInvestidor));

                    for (int j = 0; j < _diretoresRelacaoInvestidorPessoaEquiparada[i].EnderecosDiretorRelacaoInvestidor.Count; j++)
                        _diretoresRelacaoInvestidorPessoaEquiparada[i].EnderecosDiretorRelacaoInvestidor[j].DiretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;

                    // Retargeting the entry to the new document and zeroing its director number
                    // make Salvar insert it under the new document rather than update the old row.
                    _diretoresRelacaoInvestidorPessoaEquiparada[i].FormularioCadastral.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    _diretoresRelacaoInvestidorPessoaEquiparada[i].NumeroDiretorRelacaoInvestidor = 0;
                }
            }
            
            // Saving immediately also runs any deletions queued earlier on this instance.
            Salvar();
        }

        public bool VerificarPessoa()
        {
            // Works on the values last passed to _pessoaNegocios by the name and identification
            // setters.
            return _pessoaNegocios.VerificarPessoa();
        }

        public void IncluirAlteracaoPessoa()
        {
            _pessoaNegocios.IncluirAlteracaoPessoa();
        }

        public Int64 BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (DiretorRelacaoInvestidorPessoaEquiparadaDados dri = new DiretorRelacaoInvestidorPessoaEquiparadaDados(Database, ASSINATURA_DIRETOR_RELACAO_INVESTIDOR_PESSOA_EQUIPARADA))
                {
                    // Delegates to the data layer; the catch only rethrows.
                    return dri.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                
                throw;
            }
        }

        /// <summary>
        /// Only tipoDominio selects the version: the current version for this document and type is
        /// converted to Int16 through its text form, then used with the other arguments to list
        /// details in Idioma.IdiomaConfigurado. A version above Int16.MaxValue throws
        /// OverflowException.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(Int16 versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, Int16 opcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            Int16 numeroVesaoTiposResponsabilidades = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            IList<DetalheDominio> detalhesDominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, numeroVesaoTiposResponsabilidades, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
            return detalhesDominios;
        }

        /// <summary>
        /// Writes the whole working list, unsaved edits included, to the fixed file name inside the
        /// given folder. A null list writes nothing.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            if (_diretoresRelacaoInvestidorPessoaEquiparada != null)
            {
                Serializador.SerializarXml(_diretoresRelacaoInvestidorPessoaEquiparada, caminhoArquivo);
            }
        }

        /// <summary>
        /// Loads entries from XML into the working list and saves them under the document named by
        /// parametros[0]. A path containing ".xml" anywhere is used as given; otherwise it is
        /// treated as a folder and the fixed file name is appended.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            // The first parameter's text is parsed as Int32 with Idioma.Cultura, so values above
            // Int32.MaxValue fail here even though the field is long.
            long numeroDocumento = Int32.Parse(parametros[0].ToString(), Idioma.Cultura);
            _numeroSequencialDocumento = numeroDocumento;

            DocumentoNegocios documentoNegocios = new DocumentoNegocios();
            _documento = documentoNegocios.Selecionar(_numeroSequencialDocumento);

            // A document with a delivery protocol is imported as delivered, so Salvar keeps the
            // reference date and version read from the XML.
            if (!string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                _importandoDocumentoEntregue = true;
            }

            try
            {
                // Replaces the working list outright. The buffer and the deletion queue are left
                // as they were, so Salvar below also runs any deletions queued earlier.
                _diretoresRelacaoInvestidorPessoaEquiparada = Serializador.DeserializarXml<List<DiretorRelacaoInvestidorPessoaEquiparada>>(caminhoArquivo);

                if (_diretoresRelacaoInvestidorPessoaEquiparada != null)
                {
                    foreach (DiretorRelacaoInvestidorPessoaEquiparada diretorRelacaoInvestidorPessoaEquiparada in _diretoresRelacaoInvestidorPessoaEquiparada)
                    {
                        // Zeroing the number makes Salvar insert each entry. ImportarXmlQuadro
                        // deletes the stored rows first, so that path does not leave the old rows
                        // alongside the new ones.
                        diretorRelacaoInvestidorPessoaEquiparada.NumeroDiretorRelacaoInvestidor = 0;
                        diretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento = numeroDocumento;

                        foreach (EnderecoDiretorRelacaoInvestidor enderecoDiretorRelacaoInvestidor in diretorRelacaoInvestidorPessoaEquiparada.EnderecosDiretorRelacaoInvestidor)
                        {
                            enderecoDiretorRelacaoInvestidor.DiretorRelacaoInvestidorPessoaEquiparada.FormularioCadastral.Documento.NumeroSequencialDocumento = numeroDocumento;

                            // Auxiliary country values from the file are looked up by name, with
                            // code 0. If nothing matches, the code is reset to 0 and the value is
                            // stored as a new auxiliary entry; otherwise the stored country
                            // replaces it.
                            if (enderecoDiretorRelacaoInvestidor.CodigoPais.IndicadorUtilizacaoTabelaAuxiliar)
                            {
                                PaisNegocios paisNegocios = new PaisNegocios();
                                Pais pais = new Pais();
                                pais = paisNegocios.SelecionarTabelaAuxiliar(0, enderecoDiretorRelacaoInvestidor.CodigoPais.NomePais);
                                if (pais == null)
                                {
                                    enderecoDiretorRelacaoInvestidor.CodigoPais.CodigoPais = 0;
                                    paisNegocios.Salvar(enderecoDiretorRelacaoInvestidor.CodigoPais);
                                    enderecoDiretorRelacaoInvestidor.CodigoPais = paisNegocios.Salvar(enderecoDiretorRelacaoInvestidor.CodigoPais);

                                }
                                else enderecoDiretorRelacaoInvestidor.CodigoPais = pais;
                            }
                            // The state is linked to the address's resolved country, and the city
                            // below to the resolved state. That is why country, state and city
                            // must be handled in this order.
                            if (enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliar)
                            {
                                EstadoNegocios estadoNegocios = new EstadoNegocios();
                                Estado estado = new Estado();
                                estado = estadoNegocios.SelecionarTabelaAuxiliar(0, enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa.NomeEstado);

                                if (estado == null)
                                {
                                    enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa.CodigoEstado = 0;
                                    enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa.Pais = enderecoDiretorRelacaoInvestidor.CodigoPais;
                                    enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa = estadoNegocios.Salvar(enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa);
                                }
                                else
                                {
                                    enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa = estado;
                                    enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa.Pais = enderecoDiretorRelacaoInvestidor.CodigoPais;
                                }
                            }
                            if (enderecoDiretorRelacaoInvestidor.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliar)
                            {
                                MunicipioNegocios municipioNegocios = new MunicipioNegocios();
                                Municipio municipio = new Municipio();
                                municipio = municipioNegocios.SelecionarTabelaAuxiliar(0, enderecoDiretorRelacaoInvestidor.CodigoCidade.NomeMunicipio);
                                if (municipio == null)
                                {
                                    enderecoDiretorRelacaoInvestidor.CodigoCidade.CodigoMunicipio = 0;
                                    enderecoDiretorRelacaoInvestidor.CodigoCidade.Estado = enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa;
                                    enderecoDiretorRelacaoInvestidor.CodigoCidade = municipioNegocios.Salvar(enderecoDiretorRelacaoInvestidor.CodigoCidade);
                                }
                                else
                                {
                                    enderecoDiretorRelacaoInvestidor.CodigoCidade = municipio;
                                    enderecoDiretorRelacaoInvestidor.CodigoCidade.Estado = enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa;
                                }

                            }
                            // Each address's action marker is reset to Nenhuma before the entries
                            // are saved.
                            enderecoDiretorRelacaoInvestidor.TipoAcaoRealizada = TipoAcaoRealizada.Nenhuma;
                        }
                    }
                    Salvar();
                }
                else
                {
                    // A null deserialization result raises ValorInvalidoExcecao with this key as
                    // its message.
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception)
            {
                throw;
            }
            // Reached only when nothing was thrown; it clears the delivered-import flag and
            // returns null.
            _importandoDocumentoEntregue = false;
            return null;
        }

        /// <summary>
        /// Deletes every stored entry of the document first, then imports, so the XML contents
        /// replace the stored set instead of being added to it.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (DiretorRelacaoInvestidorPessoaEquiparadaDados dados = new DiretorRelacaoInvestidorPessoaEquiparadaDados(Database, ASSINATURA_DIRETOR_RELACAO_INVESTIDOR_PESSOA_EQUIPARADA))
            {
                dados.Excluir(numeroSequencialDocto);
            }
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // Always throws; this form has no import of this kind.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Runs each entry through the same setters used for typed input and turns every thrown
        /// message into a Validador tied to a field key, so all errors are collected rather than
        /// stopping at the first. As a side effect, the selection index and the buffer move through
        /// the list and end on the last entry.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> NomeCampos = new List<Validador>();
            string nomeCampo = string.Empty;
            ArvoreGrupoQuadroCampoSubCampoNegocios arvore = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Documento document = new Documento();
            DocumentoNegocios docNegocios = new DocumentoNegocios();
            document = docNegocios.Selecionar(_numeroSequencialDocumento);
            // The base field key comes from the group tree for this document's type. Entry fields
            // add a suffix ("1" type, "2" name, "3" identification, "4" start, "20" end), while
            // address fields use their own bare keys.
            nomeCampo = arvore.SelecionarDadosGrupoQuadro(document.NumeroSequencialDocumento, document.CodigoTipoDocumento, "FormularioDRI");
            GrupoQuadroCampoNegocios grupoquadrocampo = new GrupoQuadroCampoNegocios(nomeCampo, _numeroSequencialDocumento);

            // An empty list gives a critical missing-field error, and both summary messages at the
            // end are then added as well.
            if (_diretoresRelacaoInvestidorPessoaEquiparada.Count <= 0)
                NomeCampos.Add(new Validador(Mensagens.MENSAGEM_CAMPO_NAO_PREENCHIDO, grupoquadrocampo.RetornaExcecao(nomeCampo, TipoVerificacaoErro.Critica), "DRI", nomeCampo));
            Int32 count = 0;
            bool dri = false;
            bool driVigente = false;
            bool pessoaAutora = false;
            foreach (DiretorRelacaoInvestidorPessoaEquiparada diretor in _diretoresRelacaoInvestidorPessoaEquiparada)
            {
                // The buffer is set to the list entry itself, not a copy, so the setters below
                // write into that entry. Setting the index to this position makes the overlap
                // scans skip the entry.
                _linhaSelecionada = count;
                _diretorRelacaoInvestidorPessoaEquiparada = diretor;
                //pessoa fisica autora é a que não precisa de identifica o que não precisa de endereços
                pessoaAutora = false;
                if (_diretorRelacaoInvestidorPessoaEquiparada.CodigoTipoResponsabilidade == (Int32)tiposResponsabilidadesDRI.ResponsavelPelaAuditoriaIndependente)
                {
                    // This is decided per entry. Only an independent-audit entry skips its own
                    // person, type and address errors.
                    pessoaAutora = true;
                }

                try
                {
                    // The same severity rule is used throughout: an empty value gives an internal
                    // alert, and a filled but rejected value gives a critical error.
                    AtribuirIdentificacaoPessoa(diretor.Pessoa.IdentificacaoPessoa, diretor.Pessoa.TipoPessoa);
                }
                catch (Exception cpf)
                {
                    if (!pessoaAutora)
                    {
                        if (diretor.Pessoa.IdentificacaoPessoa.Trim() == "")
                            NomeCampos.Add(new Validador(cpf.Message, grupoquadrocampo.RetornaExcecao(nomeCampo + "3", TipoVerificacaoErro.AlertaInterno), "DRI", nomeCampo + "3"));
                        else
                            NomeCampos.Add(new Validador(cpf.Message, grupoquadrocampo.RetornaExcecao(nomeCampo + "3", TipoVerificacaoErro.Critica), "DRI", nomeCampo + "3"));
                    }
                }

                try
                {
                    // The flag is set from the raw code before the setter runs, so an entry of
                    // this type counts even if the setter then throws.
                    if ((Int32)diretor.CodigoTipoResponsabilidade == (Int32)tiposResponsabilidadesDRI.DiretorRelacoesComInvestidores)
                    {
                        dri = true;
                    }

                    // The setter itself rejects only code 0. Any other failure comes from the
                    // domain lookup and is reported as critical.
                    AtribuirCodigoTipoResponsabilidade(diretor.CodigoTipoResponsabilidade);
                }
                catch (Exception tipoResponsabilidade)
                {
                    if (!pessoaAutora)
                    {
                        if (diretor.CodigoTipoResponsabilidade == 0)
                            NomeCampos.Add(new Validador(tipoResponsabilidade.Message, grupoquadrocampo.RetornaExcecao(nomeCampo + "1", TipoVerificacaoErro.AlertaInterno), "DRI", nomeCampo + "1"));
                        else
                            NomeCampos.Add(new Validador(tipoResponsabilidade.Message, grupoquadrocampo.RetornaExcecao(nomeCampo + "1", TipoVerificacaoErro.Critica), "DRI", nomeCampo + "1"));
                    }
                }

                // A missing start date is tested directly because ToShortDateString turns MinValue
                // into non-empty text, which the setter's blank check cannot detect.
                if (diretor.DataInicioCondicaoDiretorRelacaoInvestidor == DateTime.MinValue)
                {
                    NomeCampos.Add(new Validador(Mensagens.MENSAGEM_VALOR_INVALIDO, grupoquadrocampo.RetornaExcecao(nomeCampo + "4", TipoVerificacaoErro.AlertaInterno), "DRI", nomeCampo + "4"));
                }

                // driVigente becomes true if any entry has no end date; the raw value is read
                // before the end setter runs.
                if (diretor.DataFimCondicaoDiretorRelacaoInvestidor == DateTime.MinValue)
                    driVigente = true;
                try
                {
                    // Dates are passed as ToShortDateString text and parsed again with
                    // Idioma.Cultura, so the checks for typed input apply here too, including the
                    // overlap scan against the other entries.
                    AtribuirDataInicioCondicaoDiretorRelacaoInvestidor(diretor.DataInicioCondicaoDiretorRelacaoInvestidor.ToShortDateString());
                }
                catch (Exception DataInicioCondicaoDiretor)
                {
                    if (diretor.DataInicioCondicaoDiretorRelacaoInvestidor == DateTime.MinValue)
                        NomeCampos.Add(new Validador(DataInicioCondicaoDiretor.Message, grupoquadrocampo.RetornaExcecao(nomeCampo + "4", TipoVerificacaoErro.AlertaInterno), "DRI", nomeCampo + "4"));
                    else
                        NomeCampos.Add(new Validador(DataInicioCondicaoDiretor.Message, grupoquadrocampo.RetornaExcecao(nomeCampo + "4", TipoVerificacaoErro.Critica), "DRI", nomeCampo + "4"));
                }

                try
                {
                    AtribuirDataFimCondicaoDiretorRelacaoInvestidor(diretor.DataFimCondicaoDiretorRelacaoInvestidor.ToShortDateString());
                }
                catch (Exception DataFimCondicaoDiretor)
                {
                    // Severity here follows the start date, not the end date: an entry with no
                    // start date gets only an alert for its end-date error.
                    if (diretor.DataInicioCondicaoDiretorRelacaoInvestidor == DateTime.MinValue)
                        NomeCampos.Add(new Validador(DataFimCondicaoDiretor.Message, grupoquadrocampo.RetornaExcecao(nomeCampo + "20", TipoVerificacaoErro.AlertaInterno), "DRI", nomeCampo + "20"));
                    else
                        NomeCampos.Add(new Validador(DataFimCondicaoDiretor.Message, grupoquadrocampo.RetornaExcecao(nomeCampo + "20", TipoVerificacaoErro.Critica), "DRI", nomeCampo + "20"));
                }

                try
                {
                    AtribuirNomePessoa(diretor.Pessoa.NomePessoa);
                }
                catch (Exception NomePessoa)
                {
                    if (!pessoaAutora)
                    {
                        if (diretor.Pessoa.NomePessoa.Trim() == "")
                            NomeCampos.Add(new Validador(NomePessoa.Message, grupoquadrocampo.RetornaExcecao(nomeCampo + "2", TipoVerificacaoErro.AlertaInterno), "DRI", nomeCampo + "2"));
                        else
                            NomeCampos.Add(new Validador(NomePessoa.Message, grupoquadrocampo.RetornaExcecao(nomeCampo + "2", TipoVerificacaoErro.Critica), "DRI", nomeCampo + "2"));
                    }
                }

                /**
                 * O campo 'Numero do Diretor' preenchido por aplicaçãoo.
                 * Portanto, não precisa verificar em '13_ProcurarErros' se o campo foi ou não preenchido
                 */
                try
                {
                    AtribuirNumeroDiretorRelacaoInvestidor(diretor.NumeroDiretorRelacaoInvestidor);
                }
                catch (Exception NumeroDiretorRelacaoInvestidor)
                {
                    if (diretor.NumeroDiretorRelacaoInvestidor == 0)
                        NomeCampos.Add(new Validador(NumeroDiretorRelacaoInvestidor.Message, grupoquadrocampo.RetornaExcecao(nomeCampo, TipoVerificacaoErro.AlertaInterno), "DRI", nomeCampo));
                    else
                        NomeCampos.Add(new Validador(NumeroDiretorRelacaoInvestidor.Message, grupoquadrocampo.RetornaExcecao(nomeCampo, TipoVerificacaoErro.Critica), "DRI", nomeCampo));
                }

                /**
                 * O campo 'Numero de Pessoa' preenchido por aplicação.
                 * Portanto, não precisa verificar em '13_ProcurarErros' se o campo foi ou não preenchido.
                 */

                try
                {
                    AtribuirNumeroPessoa(diretor.Pessoa.NumeroPessoa);
                }
                catch (Exception NumeroPessoa)
                {
                    if (diretor.Pessoa.NumeroPessoa == 0)
                        NomeCampos.Add(new Validador(NumeroPessoa.Message, grupoquadrocampo.RetornaExcecao(nomeCampo, TipoVerificacaoErro.AlertaInterno), "DRI", nomeCampo));
                    else
                        NomeCampos.Add(new Validador(NumeroPessoa.Message, grupoquadrocampo.RetornaExcecao(nomeCampo, TipoVerificacaoErro.Critica), "DRI", nomeCampo));
                }

                /**
                 *  O campo 'Numero SequencialDocumento' é preenchido por aplicação.
                 * Portanto, não precisa verificar em '13_ProcurarErros' se o campo foi ou não preenchido.
                 */

                try
                {
                    // When a document number is already held, this only writes the entry's own
                    // number back to it; the formulário helper is still rebuilt on every
                    // iteration.
                    AtribuirNumeroSequencialDocumento(diretor.FormularioCadastral.Documento.NumeroSequencialDocumento);
                }
                catch (Exception NumeroSequencialDocumento)
                {
                    if (diretor.FormularioCadastral.Documento.NumeroSequencialDocumento == 0)
                        NomeCampos.Add(new Validador(NumeroSequencialDocumento.Message, grupoquadrocampo.RetornaExcecao(nomeCampo, TipoVerificacaoErro.AlertaInterno), "DRI", nomeCampo));
                    else
                        NomeCampos.Add(new Validador(NumeroSequencialDocumento.Message, grupoquadrocampo.RetornaExcecao(nomeCampo, TipoVerificacaoErro.Critica), "DRI", nomeCampo));
                }

                if (!pessoaAutora)
                {
                    // Only non-audit entries get the missing-address error; the address field
                    // checks below still run for whatever addresses are stored under an audit
                    // entry's number.
                    if (diretor.EnderecosDiretorRelacaoInvestidor.Count <= 0)
                    {
                        NomeCampos.Add(new Validador(Mensagens.MENSAGEM_INFORMAR_UM_ENDERECO, grupoquadrocampo.RetornaExcecao(nomeCampo, TipoVerificacaoErro.Critica), "DRI", nomeCampo));
                    }
                }

                try
                {
                    // A copy is passed because the buffer is this very entry:
                    // AttribuirListaEnderecos clears the buffer's list first, which would
                    // otherwise empty the list it reads from.
                    AttribuirListaEnderecos(new List<EnderecoDiretorRelacaoInvestidor>(diretor.EnderecosDiretorRelacaoInvestidor));
                    EnderecoNegocios enderecoNegocios = new EnderecoNegocios();
                    // The fields checked are those of the addresses stored in the database for
                    // this director number, not the in-memory ones just assigned, so unsaved
                    // address edits are not validated here.
                    IList<EnderecoDiretorRelacaoInvestidor> ListaEnderecos = new EnderecoDiretorRelacaoInvestidorDados(Database, ASSINATURA_ENDERECO_DIRETOR_RELACAO_INVESTIDORES).Listar(document.NumeroSequencialDocumento, diretor.NumeroDiretorRelacaoInvestidor);
                    foreach (EnderecoDiretorRelacaoInvestidor enderecoDiretorRelacaoInvestidor in ListaEnderecos)
                    {
                        // Each field is tried on its own so that one bad value does not hide the
                        // others; keys "1" to "15" under "EnderecoDRI" identify the address
                        // fields.
                        try
                        {
                            enderecoNegocios.AtribuirBairro(enderecoDiretorRelacaoInvestidor.NomeBairro);

                        }
                        catch (Exception Bairro)
                        {
                            NomeCampos.Add(new Validador(Bairro.Message, grupoquadrocampo.RetornaExcecao("4", TipoVerificacaoErro.Critica), "EnderecoDRI", "4"));
                        }

                        try
                        {
                            enderecoNegocios.AtribuirDDDTelefone(enderecoDiretorRelacaoInvestidor.NumeroDddTelefone);
                        }
                        catch (Exception DDDTelefone)
                        {
                            // Empty phone, fax, e-mail and complement values give internal alerts;
                            // street, neighbourhood, postal code, country, city, state and subtype
                            // errors are always critical.
                            if (enderecoDiretorRelacaoInvestidor.NumeroDddTelefone.Trim() == "")
                                NomeCampos.Add(new Validador(DDDTelefone.Message, grupoquadrocampo.RetornaExcecao("11", TipoVerificacaoErro.AlertaInterno), "EnderecoDRI", "11"));
                            else
                                NomeCampos.Add(new Validador(DDDTelefone.Message, grupoquadrocampo.RetornaExcecao("11", TipoVerificacaoErro.Critica), "EnderecoDRI", "11"));
                        }

                        try
                        {
                            enderecoNegocios.AtribuirTelefone(enderecoDiretorRelacaoInvestidor.NumeroTelefone);
                        }
                        catch (Exception Telefone)
                        {
                            if (enderecoDiretorRelacaoInvestidor.NumeroTelefone.Trim() == "")
                                NomeCampos.Add(new Validador(Telefone.Message, grupoquadrocampo.RetornaExcecao("12", TipoVerificacaoErro.AlertaInterno), "EnderecoDRI", "12"));
                            else
                                NomeCampos.Add(new Validador(Telefone.Message, grupoquadrocampo.RetornaExcecao("12", TipoVerificacaoErro.Critica), "EnderecoDRI", "12"));
                        }

                        try
                        {
                            enderecoNegocios.AtribuirDDDFax(enderecoDiretorRelacaoInvestidor.NumeroDddFax);
                        }
                        catch (Exception DDDFax)
                        {
                            if (enderecoDiretorRelacaoInvestidor.NumeroDddFax.Trim() == "")
                                NomeCampos.Add(new Validador(DDDFax.Message, grupoquadrocampo.RetornaExcecao("13", TipoVerificacaoErro.AlertaInterno), "EnderecoDRI", "13"));
                            else
                                NomeCampos.Add(new Validador(DDDFax.Message, grupoquadrocampo.RetornaExcecao("13", TipoVerificacaoErro.Critica), "EnderecoDRI", "13"));
                        }

                        try
                        {
                            enderecoNegocios.AtribuirFax(enderecoDiretorRelacaoInvestidor.NumeroFax);
                        }
                        catch (Exception Fax)
                        {
                            if (enderecoDiretorRelacaoInvestidor.NumeroFax.Trim() == "")
                                NomeCampos.Add(new Validador(Fax.Message, grupoquadrocampo.RetornaExcecao("14", TipoVerificacaoErro.AlertaInterno), "EnderecoDRI", "14"));
                            else
                                NomeCampos.Add(new Validador(Fax.Message, grupoquadrocampo.RetornaExcecao("14", TipoVerificacaoErro.Critica), "EnderecoDRI", "14"));
                        }
                        try
                        {
                            enderecoNegocios.AtribuirEmail(enderecoDiretorRelacaoInvestidor.TextoEnderecoEmail);
                        }
                        catch (Exception email)
                        {
                            if (enderecoDiretorRelacaoInvestidor.TextoEnderecoEmail.Trim() == "")
                                NomeCampos.Add(new Validador(email.Message, grupoquadrocampo.RetornaExcecao("15", TipoVerificacaoErro.AlertaInterno), "EnderecoDRI", "15"));
                            else
                                NomeCampos.Add(new Validador(email.Message, grupoquadrocampo.RetornaExcecao("15", TipoVerificacaoErro.Critica), "EnderecoDRI", "15"));
                        }

                        try
                        {
                            enderecoNegocios.AtribuirLogradouro(enderecoDiretorRelacaoInvestidor.NomeLogradouro);
                        }
                        catch (Exception complemento)
                        {
                            NomeCampos.Add(new Validador(complemento.Message, grupoquadrocampo.RetornaExcecao("2", TipoVerificacaoErro.Critica), "EnderecoDRI", "2"));
                        }

                        try
                        {
                            enderecoNegocios.AtribuirCEP(enderecoDiretorRelacaoInvestidor.CodigoCep);
                        }
                        catch (Exception complemento)
                        {
                            NomeCampos.Add(new Validador(complemento.Message, grupoquadrocampo.RetornaExcecao("5", TipoVerificacaoErro.Critica), "EnderecoDRI", "5"));
                        }

                        try
                        {
                            enderecoNegocios.AtribuirComplemento(enderecoDiretorRelacaoInvestidor.TextoComplementoEndereco);
                        }
                        catch (Exception complemento)
                        {
                            if (enderecoDiretorRelacaoInvestidor.TextoComplementoEndereco.Trim() == "")
                                NomeCampos.Add(new Validador(complemento.Message, grupoquadrocampo.RetornaExcecao("3", TipoVerificacaoErro.AlertaInterno), "EnderecoDRI", "3"));
                            else
                                NomeCampos.Add(new Validador(complemento.Message, grupoquadrocampo.RetornaExcecao("3", TipoVerificacaoErro.Critica), "EnderecoDRI", "3"));
                        }

                        try
                        {
                            // The foreign flag is true for any country code other than
                            // OPCAO_PAIS_BRASIL, including 0 for an address with no country.
                            enderecoNegocios.AtribuirMunicipio(enderecoDiretorRelacaoInvestidor.CodigoCidade, enderecoDiretorRelacaoInvestidor.CodigoPais.CodigoPais != OPCAO_PAIS_BRASIL);
                        }
                        catch (Exception PaisdeDomicilioFiscalNoExterior)
                        {
                            NomeCampos.Add(new Validador(PaisdeDomicilioFiscalNoExterior.Message, grupoquadrocampo.RetornaExcecao("10", TipoVerificacaoErro.Critica), "EnderecoDRI", "10"));
                        }

                        try
                        {
                            enderecoNegocios.AtribuirPais(enderecoDiretorRelacaoInvestidor.CodigoPais);
                        }
                        catch (Exception pais)
                        {
                            NomeCampos.Add(new Validador(pais.Message, grupoquadrocampo.RetornaExcecao("7", TipoVerificacaoErro.Critica), "EnderecoDRI", "7"));
                        }

                        try
                        {
                            enderecoNegocios.AtribuirSubTipoEndereco(enderecoDiretorRelacaoInvestidor.SubTipoEndereco);
                        }
                        catch (Exception complemento)
                        {
                            NomeCampos.Add(new Validador(complemento.Message, grupoquadrocampo.RetornaExcecao("1", TipoVerificacaoErro.Critica), "EnderecoDRI", "1"));
                        }

                        try
                        {
                            enderecoNegocios.AtribuirUF(enderecoDiretorRelacaoInvestidor.SiglaUnidadeFederativa, enderecoDiretorRelacaoInvestidor.CodigoPais.CodigoPais != OPCAO_PAIS_BRASIL);
                        }
                        catch (Exception PaisdeDomicilioFiscal)
                        {
                            NomeCampos.Add(new Validador(PaisdeDomicilioFiscal.Message, grupoquadrocampo.RetornaExcecao("8", TipoVerificacaoErro.Critica), "EnderecoDRI", "8"));
                        }
                    }

                }
                catch (Exception endereco)
                {
                    // Anything not caught by the per-field catches, such as a failure while
                    // reading the stored addresses, becomes one critical error on the entry's base
                    // key.
                    NomeCampos.Add(new Validador(endereco.Message, grupoquadrocampo.RetornaExcecao(nomeCampo, TipoVerificacaoErro.Critica), "DRI", nomeCampo));
                }
                // count tracks the list position, so the next iteration's _linhaSelecionada points
                // at the entry being checked.
                count++;
            }
            // Having no entry of the DiretorRelacoesComInvestidores type only produces a warning.
            if (!dri)
                NomeCampos.Add(new Validador(Mensagens.MENSAGEM_NAO_HA_DRI_CADASTRADO, TipodeExcecao.Aviso, "DRI", nomeCampo));
            // Having no open-ended entry, meaning none without an end date, produces an error.
            if (!driVigente)
                NomeCampos.Add(new Validador(Mensagens.MENSAGEM_OBRIGATORIO_DRI_VIGENTE, TipodeExcecao.Erro, "DRI", nomeCampo));
            return NomeCampos;
        }
    }
}
