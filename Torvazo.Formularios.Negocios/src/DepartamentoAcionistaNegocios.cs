/*
 * Keeps the DepartamentoAcionista_v2 rows of one document, each with its list of
 * EnderecoDepartamentoAcionista addresses, and moves them between the data layer, a row-at-a-time
 * editing flow, XML files and validation. The constructors load the rows and fill in country,
 * state and city names from auxiliary tables. The editing methods work on a copy,
 * _departamentoAcionista: AtribuirLinhaSelecionada makes the copy, the Atribuir* setters validate
 * values into it, and AdicionarNaLista or RemoverNaLista write it back to _departamentosAcionistas
 * or queue it in _departamentosAcionistasExclusao. Salvar first deletes the queued rows, then
 * inserts or updates every kept row and rewrites its addresses, and last updates the form's
 * existence flag and the document's pendency. Import, reuse from an older document, and
 * VerificarErros all feed the same list and setters, so the selection fields and flags are shared
 * state among them.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using System.Transactions;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Every data-access object here is built from this.Database, which comes from NegociosBase.
    /// All editing state lives in instance fields. Callers are expected to select a row, call the
    /// setters, and then commit, in that order, on the same instance.
    /// </summary>
    public class DepartamentoAcionistaNegocios : NegociosBase
    {
        #region -- Construtores e Atributos --

        /// <summary>
        /// Define as informações de Negócios para Endereço -  ///
        /// </summary>
        private EnderecoNegocios _enderecoNegocio;

        /// <summary>
        /// Define as informações de Negócios para Endereço de Departameno -  ///
        /// </summary>
        private EnderecoDepartamentoAcionistaNegocios _enderecoDepartamentoNegocio;

        /// <summary>
        /// Define as informações do Departamento Acionista - Nova V3 ///
        /// </summary>
        private DepartamentoAcionista_v2 _departamentoAcionista;

        /// <summary>
        /// Define as informações de Negócios para Endereço do Departameno - Nova V3 ///
        /// </summary>
        private EnderecoDepartamentoAcionista _enderecoDepartamentoAcionista;

        /// <summary>
        /// Define as informações da lista de Departamento Acionistas - Nova V3 ///
        /// </summary>
        private List<DepartamentoAcionista_v2> _departamentosAcionistas;

        /// <summary>
        /// Define as informações do Formulario Cadastral -  ///
        /// </summary>
        private FormularioCadastral _formularioCadastral;

        /// <summary>
        /// Define as informações de Negócios para Formulario Cadastral -  ///
        /// </summary>
        private FormularioCadastralNegocios _formularioCadastralNegocios;

        /// <summary>
        /// Define as informações do Documento -  ///
        /// </summary>
        private Documento _documento;

        /// <summary>
        /// Número Sequencial do Documento atual ///
        /// </summary>
        private long _numeroSequencialDocumento;

        /// <summary>
        /// Formulário de Negócio Departamento Acionista ///
        /// </summary>
        private const string NOME_ARQUIVO_XML = "DepartamentoAcionistaNegocio.xml";

        /// <summary>
        /// Formulário de Negócio Departamento Acionista - Nova V3 ///
        /// </summary>
        private const string NOME_ARQUIVO_XML_V2 = "DepartamentoAcionistaNegocio_v2.xml";

        /// <summary>
        /// Assinatura da Classe Departamento Acionista ///
        /// </summary>
        private const string ASSINATURA_DEPARTAMENTO_ACIONISTA = @"733411D5-E457-4c25-8508-6477449AB9CA";

        /// <summary>
        /// Assinatura da Classe Enderecos de Departamento Acionista ///
        /// </summary>
        private const string ASSINATURA_ENDERECO_DEPARTAMENTO = @"2CE4041C-0DE4-49a8-9984-AD32FA11E4DC";

        /// <summary>
        /// Assinatura da Classe Formulario Cadastral ///
        /// </summary>
        private const string ASSINATURA_FORMULARIOCADASTRAL = "E3BC677D-5911-4605-9B25-D00338E37E50";

        /// <summary>
        /// Assinatura da Classe Documento ///
        /// </summary>
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";

        /// <summary>
        /// Constante para definir que o caso esta marcado como país Brasil //
        /// </summary>
        private const int OPCAO_PAIS_BRASIL = 31;

        /// <summary>
        /// Define a lista de departamentos que vão ser excluídos ///
        /// </summary>
        private List<DepartamentoAcionista_v2> _departamentosAcionistasExclusao = new List<DepartamentoAcionista_v2>();

        /// <summary>
        /// Variável de controle para saber qual a linha que está selecionada na lista de Departamento Acionistas - Nova V3 ///
        /// </summary>
        private int _linhaSelecionada = -1;

        /// <summary>
        /// Variável de controle para saber qual a linha que está selecionada na lista do Endereço de Departamento Acionista - Nova V3 ///
        /// </summary>
        private int _linhaSelecionadaEndereco = -1;

        /// <summary>
        /// Variável de controle para saber se é uma importação ///
        /// </summary>
        private bool blnImportacao = false;

        /// <summary>
        /// Variável de controle para saber se é um reaproveitamento ///
        /// </summary>
        private bool blnReaproveitar = false;

        /// <summary>
        /// Indica se esta no processo de importar um documento que já foi entregue.
        /// </summary>
        private bool _importandoDocumentoEntregue = false;

        /// <summary>
        /// Define os atributos da classe DepartamentoAcionista passando pelo construtor a 
        /// chave primaria do documento//
        /// </summary>
        /// <param name="documento"></param>
        public DepartamentoAcionistaNegocios(long documento, bool versaoAntiga)
        {
            // The document is loaded first because CarregarInformacoesObjeto takes its key from
            // the loaded Documento, not from the raw parameter.
            DocumentoNegocios docNegocio = new DocumentoNegocios();

            _numeroSequencialDocumento = documento;
            _documento = new Documento();
            _documento = docNegocio.Selecionar(_numeroSequencialDocumento);

            // versaoAntiga is only passed on to FormularioCadastralNegocios. The department and
            // address loading does not depend on it.
            CarregarInformacoesObjeto(_documento, versaoAntiga);
        }

        /// <summary>
        /// Define os atributos da classe DepartamentoAcionista passando pelo construtor a 
        /// chave primaria do documento//
        /// </summary>
        /// <param name="documento"></param>
        public DepartamentoAcionistaNegocios(long documento)
        {
            // Same loading path as the other overload, with versaoAntiga fixed to false.
            DocumentoNegocios docNegocio = new DocumentoNegocios();

            _numeroSequencialDocumento = documento;
            _documento = new Documento();
            _documento = docNegocio.Selecionar(_numeroSequencialDocumento);

            CarregarInformacoesObjeto(_documento, false);
        }

        /// <summary>
        /// Fills _departamentosAcionistas from the data layer and loads the form for the document.
        /// It then attaches each row's addresses, with names resolved from the auxiliary tables.
        /// When it ends, _enderecoDepartamentoNegocio holds the instance for the last row, or keeps
        /// its earlier value when there are no rows.
        /// </summary>
        private void CarregarInformacoesObjeto(Documento documento, bool versaoAntiga)
        {
            // The using block disposes the data object as soon as the list has been read. The list
            // is created anew, so calling this again replaces the rows instead of appending to
            // them.
            using (DepartamentoAcionistaDados departamentoAcionistaDados = new DepartamentoAcionistaDados(this.Database, ASSINATURA_DEPARTAMENTO_ACIONISTA))
            {
                _departamentosAcionistas = new List<DepartamentoAcionista_v2>();
                _enderecoDepartamentoAcionista = new EnderecoDepartamentoAcionista();

                _departamentosAcionistas.AddRange(departamentoAcionistaDados.Listar(documento.NumeroSequencialDocumento));
            }
            // The form must be loaded here because IndicadorExistenciaDepartamentoAcionista and
            // the company constitution date drive most of the validation in the setters below.
            _formularioCadastralNegocios = new FormularioCadastralNegocios(documento.NumeroSequencialDocumento, versaoAntiga);
            _formularioCadastral = _formularioCadastralNegocios.Selecionar(documento.NumeroSequencialDocumento);

            // A new EnderecoDepartamentoAcionistaNegocios is created for each department, keyed by
            // the document and the department's sequence. The field is overwritten on every pass,
            // so only the last one stays for ExcluirEnderecos.
            foreach (DepartamentoAcionista_v2 item in _departamentosAcionistas)
            {
                _enderecoDepartamentoNegocio = new EnderecoDepartamentoAcionistaNegocios(documento.NumeroSequencialDocumento, item.NumeroSequenciaDepartamentoAcionista);
                foreach (EnderecoDepartamentoAcionista enderecoDepartamentoAcionista in _enderecoDepartamentoNegocio.RetornarEnderecos())
                {
                    // Only addresses flagged as using the auxiliary country table are looked up.
                    // If no match is found, CodigoPais is replaced with an empty Pais, so the
                    // stored code is dropped instead of being shown without a name.
                    if (enderecoDepartamentoAcionista.IndicadorUtilizacaoAuxiliarPais)
                    {
                        PaisNegocios paisNegocios = new PaisNegocios();
                        Pais pais = new Pais();

                        pais = paisNegocios.SelecionarTabelaAuxiliar(enderecoDepartamentoAcionista.CodigoPais.CodigoPais, "");

                        if (pais != null)
                        {
                            enderecoDepartamentoAcionista.CodigoPais.NomePais = pais.NomePais;
                        }
                        else
                        {
                            enderecoDepartamentoAcionista.CodigoPais = new Pais();
                        }
                    }

                    // Same lookup for the state. On a match both the name and the abbreviation are
                    // copied. With no match the state becomes an empty Estado.
                    if (enderecoDepartamentoAcionista.IndicadorUtilizacaoAuxiliarUnidadeFederativa)
                    {
                        EstadoNegocios estadoNegocios = new EstadoNegocios();
                        Estado estado = new Estado();

                        estado = estadoNegocios.SelecionarTabelaAuxiliar(enderecoDepartamentoAcionista.SiglaUnidadeFederativa.CodigoEstado, "");

                        if (estado != null)
                        {
                            enderecoDepartamentoAcionista.SiglaUnidadeFederativa.NomeEstado = estado.NomeEstado;
                            enderecoDepartamentoAcionista.SiglaUnidadeFederativa.SiglaEstado = estado.SiglaEstado;
                        }
                        else
                        {
                            enderecoDepartamentoAcionista.SiglaUnidadeFederativa = new Estado();
                        }
                    }

                    // Same lookup for the city. Only NomeMunicipio is copied on a match. With no
                    // match the city becomes an empty Municipio.
                    if (enderecoDepartamentoAcionista.IndicadorUtilizacaoAuxiliarCidade)
                    {
                        MunicipioNegocios municipioNegocios = new MunicipioNegocios();
                        Municipio municipio = new Municipio();

                        municipio = municipioNegocios.SelecionarTabelaAuxiliar(enderecoDepartamentoAcionista.CodigoCidade.CodigoMunicipio, "");

                        if (municipio != null)
                        {
                            enderecoDepartamentoAcionista.CodigoCidade.NomeMunicipio = municipio.NomeMunicipio;
                        }
                        else
                        {
                            enderecoDepartamentoAcionista.CodigoCidade = new Municipio();
                        }
                    }

                    // The enriched address is added to the department object that is already in
                    // _departamentosAcionistas, so the list rows carry their addresses.
                    item.EnderecosDepartamentoAcionista.Add(enderecoDepartamentoAcionista);
                }

            }

            // _enderecoNegocio has no state of its own here. VerificarErros uses it only for its
            // address-field validators.
            _enderecoNegocio = new EnderecoNegocios();
        }

        /// <summary>
        /// Only the address helper and an empty form are created. _departamentosAcionistas,
        /// _documento and _formularioCadastralNegocios stay null, so callers must supply them
        /// before Salvar, the date setters or AdicionarNaLista.
        /// </summary>
        public DepartamentoAcionistaNegocios()
        {
            _enderecoNegocio = new EnderecoNegocios();
            _formularioCadastral = new FormularioCadastral();
        }

        #endregion

        #region -- Métodos Públicos --

        /// <summary>
        /// Método para atribuir uma nova lista de Departamentos Acionistas //
        /// </summary>
        /// <param name="departamentosAcionistas"></param>
        public void AtribuirDepartamentosAcionistas(List<DepartamentoAcionista_v2> departamentosAcionistas)
        {
            // Stores the caller's list reference, not a copy, so later list edits here change the
            // caller's list too.
            _departamentosAcionistas = departamentosAcionistas;
        }

        /// <summary>
        /// Responsável por fazer o Insert, Update de Departamento Acionista //
        /// </summary>
        #region -- Metodo Salvar --
        /// <summary>
        /// Método para Salvar as Alterações feitas na Classe DepartamentoAcionista e Endereço Departamento Acionista
        /// </summary>

        public void Salvar()
        {
            // Set in both the update and insert branches before it is read, so every address of
            // the current row gets the key just written.
            int numeroSequencialDepartamentoAcionista;

            using (DepartamentoAcionistaDados departamentoAcionistaDados = new DepartamentoAcionistaDados(this.Database, ASSINATURA_DEPARTAMENTO_ACIONISTA))
            {
                // Deletions come first. These rows were queued by RemoverNaLista as copies that
                // still carry their database sequence.
                foreach (DepartamentoAcionista_v2 item in _departamentosAcionistasExclusao)
                {
                    departamentoAcionistaDados.Excluir(item);
                }

                foreach (DepartamentoAcionista_v2 item2 in _departamentosAcionistas)
                {
                    // A row with no contact name and no addresses is skipped entirely: it is
                    // neither inserted nor updated. For example, a blank row added from an empty
                    // form is never persisted.
                    if (!string.IsNullOrEmpty(item2.NomeContatoDepartamentoAcionista) || item2.EnderecosDepartamentoAcionista.Count != 0)
                    {
                        // Every saved row is tied to the document loaded by this instance,
                        // whatever document it carried before.
                        item2.FormularioCadastral.Documento = _documento;

                        // A positive sequence means the row already exists, so it is updated. Its
                        // stored addresses are then deleted, and the current address list is saved
                        // again below, so addresses are replaced as a whole on every save.
                        if (item2.NumeroSequenciaDepartamentoAcionista > 0)
                        {
                            departamentoAcionistaDados.Atualizar(item2);
                            numeroSequencialDepartamentoAcionista = item2.NumeroSequenciaDepartamentoAcionista;

                            _enderecoDepartamentoNegocio = new EnderecoDepartamentoAcionistaNegocios(item2.FormularioCadastral.Documento.NumeroSequencialDocumento, item2.NumeroSequenciaDepartamentoAcionista);
                            _enderecoDepartamentoNegocio.Excluir(item2);

                        }
                        else
                        {
                            // Se estiver importando um documento que já foi entregue o código da referencia vai vir preenchido com a referencia do documento
                            // então não atribui nada por isso o teste "_importandoDocumentoEntregue"
                            if (!_importandoDocumentoEntregue)
                            {
                                // DateTime.MinValue stands for "no reference yet". Only then are
                                // the document's reference date and version stamped, so rows that
                                // already have a reference keep it.
                                if (item2.DataReferenciaDocumentoCadastrado == DateTime.MinValue)
                                {
                                    item2.DataReferenciaDocumentoCadastrado = _documento.DataReferenciaDocumento;
                                    item2.VersaoDocumentoCadastrado = Convert.ToInt16(_documento.NumeroVersaoDocumento);
                                }
                            }
                            // The insert returns the new sequence number. It becomes the key for
                            // this row's addresses.
                            numeroSequencialDepartamentoAcionista = departamentoAcionistaDados.Salvar(item2);
                        }

                        // Writing the key back means a second Salvar on the same list updates the
                        // row instead of inserting it again.
                        item2.NumeroSequenciaDepartamentoAcionista = numeroSequencialDepartamentoAcionista;

                        // Each address points to the department key before saving. For a new row
                        // the key was unknown until the insert above.
                        foreach (EnderecoDepartamentoAcionista item3 in item2.EnderecosDepartamentoAcionista)
                        {
                            item3.DepartamentoAcionista.NumeroSequenciaDepartamentoAcionista = numeroSequencialDepartamentoAcionista;
                        }

                        // Keyed by this instance's document number and the department key just
                        // obtained.
                        _enderecoDepartamentoNegocio = new EnderecoDepartamentoAcionistaNegocios(_numeroSequencialDocumento, numeroSequencialDepartamentoAcionista);

                        // Outside an import, the addresses are always saved, even an empty list.
                        // During an import (blnImportacao), a row with no addresses skips the
                        // address save. For example, an imported row with Count 0 writes no
                        // address data.
                        if (!blnImportacao || item2.EnderecosDepartamentoAcionista.Count > 0)
                        {
                            _enderecoDepartamentoNegocio.AtribuirEnderecos(item2.EnderecosDepartamentoAcionista);
                            _enderecoDepartamentoNegocio.Salvar();
                        }

                    }
                }
            }

            // The existence flag is written on every save, whether or not any row was saved.
            using (FormularioCadastralDados formDados = new FormularioCadastralDados(this.Database, ASSINATURA_FORMULARIOCADASTRAL))
            {
                formDados.AtualizarIndicadorExistenciaDepartamentoAcionista(_formularioCadastral.IndicadorExistenciaDepartamentoAcionista, this._numeroSequencialDocumento);
            }

            using (DocumentoDados documentoDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO))
            {
                // Runs once, after all rows and the form flag, to update the document's pending
                // state through the data layer.
                documentoDados.AtualizarPendenciaDocumento(true, false, this._numeroSequencialDocumento);
            }
        }
        #endregion

        /// <summary>
        /// Copies the still-active rows and their addresses from numeroSequencialDocumentoAntigo
        /// into the new document, then persists them with Salvar. The instance's document, form and
        /// key are switched to the new document before anything is listed.
        /// </summary>
        public void ReaproveitarFormularioCadastral(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            DocumentoNegocios docNegocio = new DocumentoNegocios();

            _formularioCadastralNegocios = new FormularioCadastralNegocios(numeroSequencialDocumentoNovo);
            _documento = new Documento();
            // _documento must point to the new document, because Salvar attaches it to every row
            // and uses its reference date and version for new rows.
            _documento = docNegocio.Selecionar(numeroSequencialDocumentoNovo);
            _formularioCadastral = _formularioCadastralNegocios.Selecionar(numeroSequencialDocumentoNovo);
            _numeroSequencialDocumento = numeroSequencialDocumentoNovo;

            blnReaproveitar = true;

            using (DepartamentoAcionistaDados departamentoAcionistaDados = new DepartamentoAcionistaDados(this.Database, ASSINATURA_DEPARTAMENTO_ACIONISTA))
            {
                _departamentosAcionistas = new List<DepartamentoAcionista_v2>();

                foreach (DepartamentoAcionista_v2 departamento in departamentoAcionistaDados.Listar(numeroSequencialDocumentoAntigo))
                {
                    /*
                    * Nova regra para reaproveitar a base do departamento acionista:
                    * Caso a data fim seja OutOfRange (Novas bases) 
                    * O sistema seta a data fim agora para ninguem
                    * e seta a referencia do departamento como atual do documento.
                    */
                    if (departamento.DataFimAtuacao >= System.DateTime.Today)
                    {
                        departamento.DataFimAtuacao = DateTime.MinValue;
                    }

                    if (departamento.DataFimAtuacao == DateTime.MinValue)
                    {
                        // Se não existe data no DepartamentoAcionista_v2
                        // Referencia do departamento é ignorada
                        if (departamento.DataInicioAtuacao == DateTime.MinValue)
                        {
                            departamento.DataReferenciaDocumentoCadastrado = _documento.DataReferenciaDocumento;
                            departamento.VersaoDocumentoCadastrado = Convert.ToInt16(_documento.NumeroVersaoDocumento);
                        }

                        _departamentosAcionistas.Add(departamento);
                    }
                }

                // Addresses are listed with the old document and the department's old sequence.
                // That is why the sequence is only zeroed after this read.
                foreach (DepartamentoAcionista_v2 departamento in _departamentosAcionistas)
                {
                    // Cleared first so the addresses read from the database replace, rather than
                    // add to, whatever the department object already held.
                    departamento.EnderecosDepartamentoAcionista.Clear();

                    using (EnderecoDepartamentoAcionistaDados enderecoDepartamentoAcionistaDados = new EnderecoDepartamentoAcionistaDados(this.Database, ASSINATURA_ENDERECO_DEPARTAMENTO))
                    {
                        departamento.EnderecosDepartamentoAcionista.AddRange(enderecoDepartamentoAcionistaDados.Listar(numeroSequencialDocumentoAntigo, departamento.NumeroSequenciaDepartamentoAcionista));
                    }

                    // Sequence 0 makes Salvar take the insert branch, creating new rows under the
                    // new document instead of updating the old ones.
                    departamento.NumeroSequenciaDepartamentoAcionista = 0;
                    departamento.FormularioCadastral.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;

                    // Each address's back-reference to the document is moved to the new document
                    // key as well.
                    for (int i = 0; i < departamento.EnderecosDepartamentoAcionista.Count; i++)
                    {
                        departamento.EnderecosDepartamentoAcionista[i].DepartamentoAcionista.FormularioCadastral.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    }
                }
            }

            // Persists the copied rows. Any deletions already queued on this instance are run by
            // the same call.
            this.Salvar();

            blnReaproveitar = false;
        }

        /// <summary>
        /// Método que exclui departamentos Acionistas ///
        /// </summary>
        public void Excluir()
        {
            // Deletes whatever row is in the working copy, so AtribuirLinhaSelecionada must have
            // been called first.
            using (DepartamentoAcionistaDados departamentoAcionistaDados = new DepartamentoAcionistaDados(this.Database, ASSINATURA_DEPARTAMENTO_ACIONISTA))
            {
                departamentoAcionistaDados.Excluir(_departamentoAcionista);
            }
        }

        /// <summary>
        /// Atribui o Contato do departamento do acionista //
        /// </summary>
        /// <param name="contato"></param>
        public void AtribuirContatoDepartamento(string contato)
        {
            // The contact is checked only when the form says a department exists. In that case an
            // empty name, or one rejected by Funcoes.ValidarNomes, throws the key
            // CONTATO_DEPARTAMENTO_ACIONISTA_INVALIDO and the working copy keeps its old value.
            if (_formularioCadastral.IndicadorExistenciaDepartamentoAcionista && (string.IsNullOrEmpty(contato) || !Funcoes.ValidarNomes(contato)))
            {
                throw new ValorInvalidoExcecao("CONTATO_DEPARTAMENTO_ACIONISTA_INVALIDO");
            }
            _departamentoAcionista.NomeContatoDepartamentoAcionista = contato;
        }

        /// <summary>
        /// Método para criar uma cópia da Entidade DepartamentoAcionista_v2
        /// </summary>
        /// <param name="entidade"></param>
        /// <returns></returns>
        public DepartamentoAcionista_v2 ConverterEntidade(DepartamentoAcionista_v2 entidade)
        {
            // Makes a shallow copy. The address list is a new List holding the same address
            // objects, and FormularioCadastral is the same reference. Adding or removing addresses
            // on the copy leaves the original list alone, but editing an address object affects
            // both.
            DepartamentoAcionista_v2 _departamento = new DepartamentoAcionista_v2();

            _departamento.DataFimAtuacao = entidade.DataFimAtuacao;
            _departamento.DataInicioAtuacao = entidade.DataInicioAtuacao;
            _departamento.DataReferenciaDocumentoCadastrado = entidade.DataReferenciaDocumentoCadastrado;
            _departamento.EnderecosDepartamentoAcionista.AddRange(entidade.EnderecosDepartamentoAcionista);
            _departamento.FormularioCadastral = entidade.FormularioCadastral;
            _departamento.NomeContatoDepartamentoAcionista = entidade.NomeContatoDepartamentoAcionista;
            _departamento.NumeroSequenciaDepartamentoAcionista = entidade.NumeroSequenciaDepartamentoAcionista;
            _departamento.VersaoDocumentoCadastrado = entidade.VersaoDocumentoCadastrado;

            return _departamento;
        }

        /// <summary>
        /// Atribui uma linha selecionada do grid e seta os atributos da classe DepartamentoAcionista_v2 caso //
        /// a linha não for nova ele atribui os valores caso contrario os atributos vão ser nulos //
        /// </summary>
        /// <param name="linha"></param>
        public void AtribuirLinhaSelecionada(int linha)
        {
            // A negative line means "new row" and starts from an empty entity. Any other value
            // copies the list row, so edits stay off the list until AdicionarNaLista. The index
            // must exist in _departamentosAcionistas.
            _linhaSelecionada = linha;
            if (_linhaSelecionada >= 0)
            {
                _departamentoAcionista = this.ConverterEntidade(_departamentosAcionistas[_linhaSelecionada]);
            }
            else
            {
                _departamentoAcionista = new DepartamentoAcionista_v2();
            }
        }

        /// <summary>
        /// Adiciona um item na lista de acordo com a _linhaSelecionada //
        /// </summary>
        public void AdicionarNaLista()
        {
            // An existing row is replaced by a fresh copy of the working entity. Its reference is
            // stamped only if still MinValue. A new row is always stamped with the current
            // document's reference date and version before it is appended.
            if (_linhaSelecionada >= 0)
            {
                if (_departamentoAcionista.DataReferenciaDocumentoCadastrado == DateTime.MinValue)
                {
                    _departamentoAcionista.DataReferenciaDocumentoCadastrado = _documento.DataReferenciaDocumento;
                    _departamentoAcionista.VersaoDocumentoCadastrado = Convert.ToInt16(_documento.NumeroVersaoDocumento);
                }
                _departamentosAcionistas[_linhaSelecionada] = this.ConverterEntidade(_departamentoAcionista);
            }
            else
            {
                _departamentoAcionista.DataReferenciaDocumentoCadastrado = _documento.DataReferenciaDocumento;
                _departamentoAcionista.VersaoDocumentoCadastrado = Convert.ToInt16(_documento.NumeroVersaoDocumento);
                _departamentosAcionistas.Add(this.ConverterEntidade(_departamentoAcionista));
            }
        }

        /// <summary>
        /// Método que remove da lista o item selecionado de acordo com a linha selecionada //
        /// seta a entidade de DepartamentoAcionista como nulo //
        /// </summary>
        public void RemoverNaLista()
        {
            // For an existing row, a copy of the working entity, which keeps the database
            // sequence, is queued for Salvar to delete, and the list item is removed. For a new
            // row nothing is queued. The working copy is reset in both cases.
            if (_linhaSelecionada >= 0)
            {
                _departamentosAcionistasExclusao.Add(this.ConverterEntidade(_departamentoAcionista));
                _departamentosAcionistas.RemoveAt(_linhaSelecionada);
            }
            _departamentoAcionista = new DepartamentoAcionista_v2();
        }

        /// <summary>
        /// Atribui a data de Inicio de atuação do departamento do acionista //
        /// </summary>
        /// <param name="dataInicio"></param>
        public void AtribuirDataInicioAtuacao(string dataInicio)
        {
            // Text made only of slashes and spaces counts as an empty date and leaves MinValue.
            // For example, "  /  /    " becomes "" after the slashes are removed and the string is
            // trimmed. Any other text that Idioma.Cultura cannot parse throws DATA_INVALIDA.
            DateTime dataInicioAtuacao = new DateTime();
            dataInicioAtuacao = DateTime.MinValue;

            if (!string.IsNullOrEmpty(dataInicio.Replace("/", "").Trim()))
            {
                try
                {
                    dataInicioAtuacao = DateTime.Parse(dataInicio, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
            }
            // The date is stored before the remaining checks, so a later exception still leaves it
            // on the working copy.
            _departamentoAcionista.DataInicioAtuacao = dataInicioAtuacao;
            // A future start date is rejected only when the form says a department exists.
            if (_formularioCadastral.IndicadorExistenciaDepartamentoAcionista && dataInicioAtuacao > DateTime.Today)
            {
                throw new ValorInvalidoExcecao("DATA_MAIOR_DATA_ATUAL");
            }

            // When the form has a constitution date, which is parsed here with the current
            // culture, a start before it is rejected, and so is an empty start, because MinValue
            // is earlier than any date. Without a constitution date, only an empty start is
            // rejected, with CAMPO_NAO_PREENCHIDO.
            if (!string.IsNullOrEmpty(_formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()))
            {
                if (_departamentoAcionista.DataInicioAtuacao < DateTime.Parse(_formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()))
                {
                    throw new ValorInvalidoExcecao("DATA_MENOR_DATA_CONSTITUICAO");
                }
            }
            else
            {
                if (_departamentoAcionista.DataInicioAtuacao == DateTime.MinValue)
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }

            // Compares the new start with every other row, skipping the selected index. Another
            // row's open end (MinValue) counts as DateTime.MaxValue. It throws if the start equals
            // another row's start or end, or falls strictly inside that row's range. For example,
            // if another row runs 01/01/2020–31/12/2020, a start of 15/06/2020 fails, while
            // 01/01/2021 passes.
            DateTime dataInicial = DateTime.MinValue;
            DateTime dataFinal = DateTime.MinValue;
            DateTime dataInicialUtilizada = DateTime.MinValue;
            DateTime dataFinalUtilizada = DateTime.MinValue;

            dataInicial = _departamentoAcionista.DataInicioAtuacao;

            for (int i = 0; i < _departamentosAcionistas.Count; i++)
            {
                dataInicialUtilizada = _departamentosAcionistas[i].DataInicioAtuacao;
                dataFinalUtilizada = _departamentosAcionistas[i].DataFimAtuacao;

                if (dataFinalUtilizada == DateTime.MinValue)
                {
                    dataFinalUtilizada = DateTime.MaxValue;
                }

                if (_linhaSelecionada != i)
                {
                    if (dataInicialUtilizada == dataInicial || dataFinalUtilizada == dataInicial)
                    {
                        throw new ValorInvalidoExcecao("JA_EXISTE_DEPARTAMENTO_CADASTRADO_NESTE_INTERVALO");
                    }
                    else if (dataInicial > dataInicialUtilizada && dataInicial < dataFinalUtilizada)
                    {
                        throw new ValorInvalidoExcecao("JA_EXISTE_DEPARTAMENTO_CADASTRADO_NESTE_INTERVALO");
                    }
                }
            }
        }

        /// <summary>
        /// Atribui a data de Fim de atuação do departamento do acionista //
        /// </summary>
        /// <param name="dataFim"></param>
        public void AtribuirDataFimAtuacao(string dataFim)
        {
            // Parses the end date with the same empty-text and culture rules as the start date.
            DateTime datafimAtuacao = new DateTime();
            datafimAtuacao = DateTime.MinValue;

            if (!string.IsNullOrEmpty(dataFim.Replace("/", "").Trim()))
            {
                try
                {
                    datafimAtuacao = DateTime.Parse(dataFim, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
            }
            // Stored before validation, so the later overlap checks read the new end from the
            // working copy.
            _departamentoAcionista.DataFimAtuacao = datafimAtuacao;
            if (_formularioCadastral.IndicadorExistenciaDepartamentoAcionista && datafimAtuacao > DateTime.Today)
            {
                throw new ValorInvalidoExcecao("DATA_MAIOR_DATA_ATUAL");
            }

            // An end before the start is rejected with VALOR_INVALIDO only when a department
            // exists and the end is not empty.
            if (_formularioCadastral.IndicadorExistenciaDepartamentoAcionista && datafimAtuacao < _departamentoAcionista.DataInicioAtuacao && datafimAtuacao != DateTime.MinValue)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }

            #region Verificar se a data que está sendo inserida já existe cadastrada
            // First pass over the other rows. If the working start is later than another row's
            // start, it fails when that row has no start, or when the working start is before that
            // row's end. If the working start is not later, it fails when the working end is after
            // that row's start. An empty end on either side is still MinValue here, so the checks
            // against that end do not fire.
            for (int i = 0; i < _departamentosAcionistas.Count; i++)
            {
                if (_linhaSelecionada != i)
                {
                    if (_departamentoAcionista.DataInicioAtuacao > _departamentosAcionistas[i].DataInicioAtuacao)
                    {
                        if (_departamentosAcionistas[i].DataInicioAtuacao != DateTime.MinValue)
                        {
                            if (_departamentoAcionista.DataInicioAtuacao < _departamentosAcionistas[i].DataFimAtuacao)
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
                        if (_departamentoAcionista.DataFimAtuacao > _departamentosAcionistas[i].DataInicioAtuacao)
                        {
                            throw new ValorInvalidoExcecao("JA_EXISTE_DATA_CADASTRADA_NESTE_INTERVALO");
                        }
                    }
                }
            }
            #endregion

            // Second pass over the other rows, with open ends on both sides treated as MaxValue.
            // It throws when any boundary matches, when the working start lies inside another
            // range, or when the working range begins earlier and runs past another row's start.
            // For example, a working range 2019–open against another row 2020–2020 fails on that
            // last test.
            DateTime dataInicial = DateTime.MinValue;
            DateTime dataFinal = DateTime.MinValue;
            DateTime dataInicialUtilizada = DateTime.MinValue;
            DateTime dataFinalUtilizada = DateTime.MinValue;

            dataInicial = _departamentoAcionista.DataInicioAtuacao;
            dataFinal = _departamentoAcionista.DataFimAtuacao;

            // When both the working row and another row are open-ended, both ends become MaxValue
            // and match, so only one open row can pass this check.
            if (dataFinal == DateTime.MinValue)
            {
                dataFinal = DateTime.MaxValue;
            }
            for (int i = 0; i < _departamentosAcionistas.Count; i++)
            {
                dataInicialUtilizada = _departamentosAcionistas[i].DataInicioAtuacao;
                dataFinalUtilizada = _departamentosAcionistas[i].DataFimAtuacao;

                if (dataFinalUtilizada == DateTime.MinValue)
                {
                    dataFinalUtilizada = DateTime.MaxValue;
                }

                if (_linhaSelecionada != i)
                {
                    if (dataInicialUtilizada == dataInicial || dataInicialUtilizada == dataFinal || dataFinalUtilizada == dataFinal || dataFinalUtilizada == dataInicial)
                    {
                        throw new ValorInvalidoExcecao("JA_EXISTE_DEPARTAMENTO_CADASTRADO_NESTE_INTERVALO");
                    }
                    else if (dataInicial > dataInicialUtilizada && dataInicial < dataFinalUtilizada)
                    {
                        throw new ValorInvalidoExcecao("JA_EXISTE_DEPARTAMENTO_CADASTRADO_NESTE_INTERVALO");
                    }
                    else if (dataInicial < dataInicialUtilizada && dataFinal > dataInicialUtilizada)
                    {
                        throw new ValorInvalidoExcecao("JA_EXISTE_DEPARTAMENTO_CADASTRADO_NESTE_INTERVALO");
                    }
                }
            }
        }

        /// <summary>
        /// Atribui os endereços do departamento do acionista //
        /// </summary>
        /// <param name="enderecos"></param>
        public void AtribuirEnderecos(List<EnderecoDepartamentoAcionista> enderecos)
        {
            // Only validates and does not store the list. A non-empty list is needed when a
            // department exists, and an empty list is rejected in every case.
            if ((_formularioCadastral.IndicadorExistenciaDepartamentoAcionista && enderecos == null) || enderecos.Count <= 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");

            }
        }

        /// <summary>
        /// Atribui o endereços do departamento do acionista //
        /// </summary>
        /// <param name="endereco"></param>
        public void AtribuirEndereco(Endereco endereco)
        {
            // Builds a new department address from a plain Endereco, copying it field by field and
            // linking it to the working department copy. It does not add the address to any list;
            // AdicionarEnderecoLista does that.
            _enderecoDepartamentoAcionista = new EnderecoDepartamentoAcionista();
            _enderecoDepartamentoAcionista.CodigoCep = endereco.CodigoCep;
            _enderecoDepartamentoAcionista.CodigoCidade = endereco.CodigoCidade;
            _enderecoDepartamentoAcionista.CodigoPais = endereco.CodigoPais;
            _enderecoDepartamentoAcionista.Contato = endereco.Contato;
            // Links the address to the working copy made by AtribuirLinhaSelecionada, not to the
            // row in _departamentosAcionistas.
            _enderecoDepartamentoAcionista.DepartamentoAcionista = this._departamentoAcionista;
            _enderecoDepartamentoAcionista.IndicadorUtilizacaoAuxiliarCidade = endereco.IndicadorUtilizacaoAuxiliarCidade;
            _enderecoDepartamentoAcionista.IndicadorUtilizacaoAuxiliarPais = endereco.IndicadorUtilizacaoAuxiliarPais;
            _enderecoDepartamentoAcionista.IndicadorUtilizacaoAuxiliarUnidadeFederativa = endereco.IndicadorUtilizacaoAuxiliarUnidadeFederativa;
            _enderecoDepartamentoAcionista.NomeBairro = endereco.NomeBairro;
            _enderecoDepartamentoAcionista.NomeLogradouro = endereco.NomeLogradouro;
            _enderecoDepartamentoAcionista.NumeroCaixaPostal = endereco.NumeroCaixaPostal;
            _enderecoDepartamentoAcionista.NumeroDddFax = endereco.NumeroDddFax;
            _enderecoDepartamentoAcionista.NumeroDddTelefone = endereco.NumeroDddTelefone;
            _enderecoDepartamentoAcionista.NumeroDdiFax = endereco.NumeroDdiFax;
            _enderecoDepartamentoAcionista.NumeroDdiTelefone = endereco.NumeroDdiTelefone;
            _enderecoDepartamentoAcionista.NumeroFax = endereco.NumeroFax;
            _enderecoDepartamentoAcionista.NumeroSequencialEndereco = endereco.NumeroSequencialEndereco;
            _enderecoDepartamentoAcionista.NumeroTelefone = endereco.NumeroTelefone;
            _enderecoDepartamentoAcionista.SiglaUnidadeFederativa = endereco.SiglaUnidadeFederativa;
            _enderecoDepartamentoAcionista.SubTipoEndereco = endereco.SubTipoEndereco;
            _enderecoDepartamentoAcionista.TextoComplementoEndereco = endereco.TextoComplementoEndereco;
            _enderecoDepartamentoAcionista.TextoEnderecoEmail = endereco.TextoEnderecoEmail;
            _enderecoDepartamentoAcionista.TipoAcaoRealizada = endereco.TipoAcaoRealizada;
            _enderecoDepartamentoAcionista.TipoEndereco = endereco.TipoEndereco;
        }

        /// <summary>
        /// Atribui uma linha selecionada do grid e seta os atributos da classe EnderecoDepartamentoAcionista caso //
        /// a linha não for nova ele atribui os valores caso contrario os atributos vão ser nulos //
        /// </summary>
        /// <param name="linha"></param>
        public void AtribuirLinhaSelecionadaEndereco(int linha)
        {
            // Unlike the department selection, no copy is made. The selected address object is
            // edited in place, and ConverterEntidade shares address objects, so the list row sees
            // those edits too. AtribuirLinhaSelecionada must run first so _departamentoAcionista
            // exists.
            _linhaSelecionadaEndereco = linha;
            if (_linhaSelecionadaEndereco >= 0)
            {
                _enderecoDepartamentoAcionista = _departamentoAcionista.EnderecosDepartamentoAcionista[_linhaSelecionadaEndereco];
            }
            else
            {
                _enderecoDepartamentoAcionista = new EnderecoDepartamentoAcionista();
            }
        }

        /// <summary>
        /// Adiciona um Endereço na lista de acordo com a _linhaSelecionadaEndereco //
        /// </summary>
        public void AdicionarEnderecoLista()
        {
            // Replaces or appends the address in the working copy, then calls AdicionarNaLista.
            // That commits the whole department copy, with any pending field edits, back to the
            // department list.
            if (_linhaSelecionadaEndereco >= 0)
            {
                _departamentoAcionista.EnderecosDepartamentoAcionista[_linhaSelecionadaEndereco] = _enderecoDepartamentoAcionista;
            }
            else
            {
                _departamentoAcionista.EnderecosDepartamentoAcionista.Add(_enderecoDepartamentoAcionista);
            }

            this.AdicionarNaLista();
        }

        /// <summary>
        /// Método que remove da lista o item selecionado de acordo com a linha selecionada //
        /// seta a entidade de Endereco como nulo //
        /// </summary>
        public void RemoverEnderecoLista()
        {
            // Removes the address only from the working copy. The department list changes after
            // AdicionarNaLista, and the stored addresses change when Salvar rewrites them.
            if (_linhaSelecionadaEndereco >= 0)
            {
                _departamentoAcionista.EnderecosDepartamentoAcionista.RemoveAt(_linhaSelecionadaEndereco);
            }
        }

        /// <summary>
        /// Método que exclui um endereço de departamento acionista //
        /// </summary>
        public void ExcluirEnderecos()
        {
            // Calls into the last EnderecoDepartamentoAcionistaNegocios created by the constructor
            // loop or by Salvar. That instance is keyed to one department, and the field stays
            // null when neither has created one.
            _enderecoDepartamentoNegocio.ExcluirEnderecos();
        }

        /// <summary>
        /// Atribui o documento do departamento do acionista //
        /// </summary>
        /// <param name="documento"></param>
        public void AtribuirDocumento(Documento documento)
        {
            // The working copy shares FormularioCadastral with the list row, so this also changes
            // the document seen by that row.
            _departamentoAcionista.FormularioCadastral.Documento = documento;
        }

        /// <summary>
        /// Atribui a existência do departamento do acionista //
        /// </summary>
        /// <param name="existe"></param>
        public void AtribuirExistenciaDepartamento(bool existe)
        {
            // This flag turns on the strict checks in the contact, date and address setters.
            // Salvar persists it.
            _formularioCadastral.IndicadorExistenciaDepartamentoAcionista = existe;
        }

        #region -- Retornos --

        /// <summary>
        /// Retorna o contato do departamento do acionista //
        /// </summary>
        /// <returns></returns>
        public string RetornarContatoDepartamento()
        {
            // Reads from the working copy, so it reflects edits not yet committed.
            return _departamentoAcionista.NomeContatoDepartamentoAcionista;
        }

        /// <summary>
        /// Retorna a existência do departamento do acionista //
        /// </summary>
        /// <returns></returns>
        public bool RetornarExistenciaDepartamento()
        {
            // Reads from the form loaded for the document, or from the empty form made by the
            // parameterless constructor.
            return _formularioCadastral.IndicadorExistenciaDepartamentoAcionista;
        }

        /// <summary>
        /// Retorna o documento do departamento do acionista //
        /// </summary>
        /// <returns></returns>
        public FormularioCadastral RetornarDocumento()
        {
            // Returns the working copy's FormularioCadastral, which is shared with the list row it
            // came from.
            return _departamentoAcionista.FormularioCadastral;
        }

        /// <summary>
        /// Retorna o departamento do acionista //
        /// </summary>
        /// <returns></returns>
        public DepartamentoAcionista_v2 RetornarDepartamentoAcionista()
        {
            // Returns the working copy itself, so changes made through it skip the setter
            // validation.
            return _departamentoAcionista;
        }

        /// <summary>
        /// Retorna o endereco do departamento do acionista //
        /// </summary>
        /// <returns></returns>
        public Endereco RetornarEndereco()
        {
            // The current address, either the one selected or the one last built by
            // AtribuirEndereco.
            return _enderecoDepartamentoAcionista;
        }

        /// <summary>
        /// Retorna os departamentos acionistas //
        /// </summary>
        /// <returns></returns>
        public List<DepartamentoAcionista_v2> RetornarDepartamentosAcionistas()
        {
            // Returns the live list, not a copy. A caller that changes it also changes what Salvar
            // persists.
            return _departamentosAcionistas;
        }

        /// <summary>
        /// Retorna os endereços do departamento do acionista //
        /// </summary>
        /// <returns></returns>
        public List<EnderecoDepartamentoAcionista> RetornarEnderecos()
        {
            // The working copy's address list, as edited but not yet committed.
            return _departamentoAcionista.EnderecosDepartamentoAcionista;
        }
        #endregion

        /// <summary>
        /// Metodo que busca a quantidade de registros de um determinado documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número Sequencial do Documento</param>
        /// <returns>Retorna a quantidade de registros</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // Counts the rows of the given document, not necessarily this instance's. The catch
            // rethrows the exception unchanged.
            try
            {
                using (DepartamentoAcionistaDados departamentoAcionistaDados = new DepartamentoAcionistaDados(this.Database, ASSINATURA_DEPARTAMENTO_ACIONISTA))
                {
                    return departamentoAcionistaDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region -- Métodos Internos da Negócios --

        #region [Exportações XML]

        /// <summary>
        /// Método Para Exportar a classe DepartamentoAcionista -  ///
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // Writes the v2 list into the given folder under NOME_ARQUIVO_XML_V2. When the list is
            // null, no file is written.
            caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML_V2;
            if (_departamentosAcionistas != null)
            {
                Torvazo.Formularios.Utilidades.Serializador.SerializarXml<List<DepartamentoAcionista_v2>>(_departamentosAcionistas, caminhoArquivo);
            }
        }
        #endregion

        #region [ Importações Xml ]
        /// <summary>
        /// Metodo Para Importar a classe DepartamentoAcionista -  ///
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <returns></returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // parametros[0] must hold the target document key. It is parsed with Idioma.Cultura
            // and also passed to the old-format translator.
            long nseqLong = long.Parse(parametros[0].ToString(), Idioma.Cultura);

            this.blnImportacao = true;

            DocumentoNegocios docNegocio = new DocumentoNegocios();
            _documento = docNegocio.Selecionar(nseqLong);

            // A filled ProtocoloEntrega marks a delivered document, so Salvar keeps the reference
            // dates that came in the file.
            if (!string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                _importandoDocumentoEntregue = true;
            }

            // A path containing ".xml" is read as one v2 file. Otherwise it is taken as a folder,
            // where the v2 file wins over the older file. When no file is found,
            // _departamentosAcionistas keeps whatever it held before.
            if (caminhoArquivo.Contains(".xml"))
            {
                if (System.IO.File.Exists(caminhoArquivo)) _departamentosAcionistas = Torvazo.Formularios.Utilidades.Serializador.DeserializarXml<List<DepartamentoAcionista_v2>>(caminhoArquivo);
            }
            else
            {
                if (System.IO.File.Exists(caminhoArquivo + @"\" + NOME_ARQUIVO_XML_V2))
                {
                    caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML_V2;
                    _departamentosAcionistas = Torvazo.Formularios.Utilidades.Serializador.DeserializarXml<List<DepartamentoAcionista_v2>>(caminhoArquivo);
                }
                else if (System.IO.File.Exists(caminhoArquivo + @"\" + NOME_ARQUIVO_XML))
                {
                    caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
                    // The older file holds one DepartamentoAcionista. It is translated for this
                    // document and wrapped in a one-item v2 list.
                    _departamentosAcionistas = new List<DepartamentoAcionista_v2>(new DepartamentoAcionista_v2[] { (DepartamentoAcionista_v2)Torvazo.Formularios.Entidades.Tradutores.DepartamentoAcionista.Traduzir(Torvazo.Formularios.Utilidades.Serializador.DeserializarXml<Torvazo.Formularios.Entidades.DepartamentoAcionista>(caminhoArquivo), nseqLong) });
                }
            }
            try
            {
                if (_departamentosAcionistas != null)
                {
                    foreach (DepartamentoAcionista_v2 departamentoAcionista in _departamentosAcionistas)
                    {
                        // Sequence 0 makes every imported row an insert in Salvar.
                        departamentoAcionista.NumeroSequenciaDepartamentoAcionista = 0;

                        foreach (EnderecoDepartamentoAcionista enderecoDepartamentoAcionista in departamentoAcionista.EnderecosDepartamentoAcionista)
                        {
                            // The back-link from address to department is restored so each address
                            // refers to its own imported parent.
                            enderecoDepartamentoAcionista.DepartamentoAcionista = departamentoAcionista;

                            // País
                            if (enderecoDepartamentoAcionista.CodigoPais.IndicadorUtilizacaoTabelaAuxiliar)
                            {
                                PaisNegocios pn = new PaisNegocios();

                                // A country from the auxiliary table is saved with code 0, and the
                                // address takes the entity that Salvar returns.
                                enderecoDepartamentoAcionista.CodigoPais.CodigoPais = 0;
                                pn.Salvar(enderecoDepartamentoAcionista.CodigoPais);
                                enderecoDepartamentoAcionista.CodigoPais = pn.Salvar(enderecoDepartamentoAcionista.CodigoPais);
                            }

                            // UF
                            if (enderecoDepartamentoAcionista.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliar)
                            {
                                EstadoNegocios en = new EstadoNegocios();

                                // The state is linked to the country just saved, and the city then
                                // to the state. This is why the order is country, then state, then
                                // city.
                                enderecoDepartamentoAcionista.SiglaUnidadeFederativa.CodigoEstado = 0;
                                enderecoDepartamentoAcionista.SiglaUnidadeFederativa.Pais = enderecoDepartamentoAcionista.CodigoPais;
                                enderecoDepartamentoAcionista.SiglaUnidadeFederativa = en.Salvar(enderecoDepartamentoAcionista.SiglaUnidadeFederativa);
                            }

                            // Cidade
                            if (enderecoDepartamentoAcionista.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliar)
                            {
                                MunicipioNegocios mn = new MunicipioNegocios();

                                enderecoDepartamentoAcionista.CodigoCidade.CodigoMunicipio = 0;
                                enderecoDepartamentoAcionista.CodigoCidade.Estado = enderecoDepartamentoAcionista.SiglaUnidadeFederativa;
                                enderecoDepartamentoAcionista.CodigoCidade = mn.Salvar(enderecoDepartamentoAcionista.CodigoCidade);
                            }
                        }
                    }

                    // Saved with blnImportacao set, so rows without addresses skip the address
                    // save.
                    this.Salvar();
                    _importandoDocumentoEntregue = false;
                }
                else
                {
                    _importandoDocumentoEntregue = false;
                    // A null list after reading, for example when the file could not be turned
                    // into a list, is reported as OBJETO_DESERIALIZADO_VAZIO.
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
                this.blnImportacao = false;

            }
            catch (Exception)
            {
                // Any failure clears the delivered-document flag before the exception goes up
                // unchanged.
                _importandoDocumentoEntregue = false;
                throw;
            }

            // Always returns null once the import succeeds.
            return null;
        }

        /// <summary>
        /// Metodo para importar Quadros Específicos
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="numeroSequencialDocto">Número Sequencial do Docto no Banco</param>
        /// <returns></returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // Deletes every department and address of the target document first, so the import
            // below replaces rather than merges.
            DepartamentoAcionistaDados departamentoAcionistaDados = new DepartamentoAcionistaDados(this.Database, ASSINATURA_DEPARTAMENTO_ACIONISTA);
            departamentoAcionistaDados.Excluir(numeroSequencialDocto);
            EnderecoDepartamentoAcionistaDados enderecoDepartamentoAcionistaDados = new EnderecoDepartamentoAcionistaDados(this.Database,ASSINATURA_ENDERECO_DEPARTAMENTO);
            enderecoDepartamentoAcionistaDados.Excluir(numeroSequencialDocto);
            return this.ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        /// <summary>
        /// Método para importar Quadros específicos de ITR e DFP
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="numeroSequencialDocto"></param>
        /// <returns></returns>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region [Erros-Divergências]
        /// <summary>
        /// Método para verificação de erros do formulário
        /// </summary>
        /// <returns></returns>
        public override System.Collections.Generic.IList<Validador> VerificarErros()
        {
            // Replays the setters over every row and turns each thrown exception into a Validador,
            // with severity chosen per field. Setters that pass write their parsed values back
            // into the list items.
            IList<Validador> _erros = new List<Validador>();

            string grupo = string.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios _ArvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            Documento _documento = new Documento();
            DocumentoNegocios _documentoNegocios = new DocumentoNegocios();

            // This local _documento hides the field, so the instance's document is not changed by
            // validation.
            _documento = _documentoNegocios.Selecionar(this._numeroSequencialDocumento);



            // The group code comes from the form tree. Department fields are reported as the group
            // followed by the field digit, and address fields under bare digits.
            grupo = _ArvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioDepartamentoAcionistaNovo");
            GrupoQuadroCampoNegocios _GrupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(grupo, _numeroSequencialDocumento);

            // For a delivered document no checks run and the list comes back empty.
            if (string.IsNullOrEmpty(_documento.ProtocoloEntrega))
            {
                if (this.RetornarExistenciaDepartamento())
                {
                    // The selection is set to the list item itself, not a copy, so the setters
                    // validate that item and the overlap loops skip its own index.
                    int i = -1;
                    foreach (var item in _departamentosAcionistas)
                    {
                        i++;
                        _linhaSelecionada = i;
                        _departamentoAcionista = item;
                        try
                        {
                            this.AtribuirContatoDepartamento(this._departamentoAcionista.NomeContatoDepartamentoAcionista);
                        }
                        catch (Exception e)
                        {
                            // Critica when the contact is blank, otherwise Aviso.
                            if (this._departamentoAcionista.NomeContatoDepartamentoAcionista.Trim() == "")
                            {
                                _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao(grupo + "2", TipoVerificacaoErro.Critica), "DepartamentoAcionista", grupo + "2"));
                            }
                            else
                            {
                                _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao(grupo + "2", TipoVerificacaoErro.Aviso), "DepartamentoAcionista", grupo + "2"));
                            }

                        }

                        try
                        {
                            // The stored date is formatted as DDMMAAAA text and parsed again, so
                            // it goes through the same checks as typed input.
                            this.AtribuirDataInicioAtuacao(Torvazo.Formularios.Utilidades.Funcoes.FormatarDataDDMMAAAA(this._departamentoAcionista.DataInicioAtuacao));
                        }
                        catch (Exception e)
                        {
                            // For the date fields too, severity is chosen by whether the contact
                            // name is blank.
                            if (this._departamentoAcionista.NomeContatoDepartamentoAcionista.Trim() == "")
                            {
                                _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao(grupo + "3", TipoVerificacaoErro.Critica), "DepartamentoAcionista", grupo + "3"));
                            }
                            else
                            {
                                _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao(grupo + "3", TipoVerificacaoErro.Aviso), "DepartamentoAcionista", grupo + "3"));
                            }
                        }

                        try
                        {
                            this.AtribuirDataFimAtuacao(Torvazo.Formularios.Utilidades.Funcoes.FormatarDataDDMMAAAA(this._departamentoAcionista.DataFimAtuacao));
                        }
                        catch (Exception e)
                        {
                            if (this._departamentoAcionista.NomeContatoDepartamentoAcionista.Trim() == "")
                            {
                                _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao(grupo + "4", TipoVerificacaoErro.Critica), "DepartamentoAcionista", grupo + "4"));
                            }
                            else
                            {
                                _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao(grupo + "4", TipoVerificacaoErro.Aviso), "DepartamentoAcionista", grupo + "4"));
                            }
                        }

                        try
                        {
                            this.AtribuirContatoDepartamento(this._departamentoAcionista.NomeContatoDepartamentoAcionista);
                        }
                        catch (Exception e)
                        {
                            if (this._departamentoAcionista.NomeContatoDepartamentoAcionista.Trim() == "")
                            {
                                _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao(grupo + "2", TipoVerificacaoErro.Critica), "DepartamentoAcionista", grupo + "2"));
                            }
                            else
                            {
                                _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao(grupo + "2", TipoVerificacaoErro.Aviso), "DepartamentoAcionista", grupo + "2"));
                            }

                        }

                        try
                        {
                            // The row's own document is assigned back to it. Severity depends on
                            // whether its document key is 0.
                            this.AtribuirDocumento(this._departamentoAcionista.FormularioCadastral.Documento);
                        }
                        catch (Exception e)
                        {
                            if (this._departamentoAcionista.FormularioCadastral.Documento.NumeroSequencialDocumento == 0)
                            {
                                _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao(grupo + "1", TipoVerificacaoErro.Critica), "DepartamentoAcionista", grupo + "1"));
                            }
                            else
                            {
                                _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao(grupo + "1", TipoVerificacaoErro.Aviso), "DepartamentoAcionista", grupo + "1"));
                            }
                        }

                        try
                        {
                            this.AtribuirExistenciaDepartamento(this._formularioCadastral.IndicadorExistenciaDepartamentoAcionista);
                        }
                        catch (Exception e)
                        {
                            _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao(grupo + "1", TipoVerificacaoErro.Aviso), "DepartamentoAcionista", grupo + "1"));
                        }

                        try
                        {
                            // An empty address list is reported as Critica under the bare group
                            // code.
                            this.AtribuirEnderecos(this._departamentoAcionista.EnderecosDepartamentoAcionista);
                        }
                        catch (Exception e)
                        {
                            _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao(grupo, TipoVerificacaoErro.Critica), "DepartamentoAcionista", grupo));
                        }

                        // Addresses are read again from the database by document and stored
                        // department sequence, so only persisted addresses are checked here.
                        EnderecoDepartamentoAcionistaDados enderecoDepartamentoAcionistaDados = new EnderecoDepartamentoAcionistaDados(this.Database, ASSINATURA_ENDERECO_DEPARTAMENTO);
                        foreach (EnderecoDepartamentoAcionista ed in enderecoDepartamentoAcionistaDados.Listar(_documento.NumeroSequencialDocumento, this._departamentoAcionista.NumeroSequenciaDepartamentoAcionista))
                        {
                            #region [Endereços]
                            try
                            {
                                _enderecoNegocio.AtribuirBairro(ed.NomeBairro);
                            }
                            catch (Exception e)
                            {
                                _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao("4", TipoVerificacaoErro.Aviso), "EndereçoDepartamentoAcionista", "4"));
                            }

                            try
                            {
                                _enderecoNegocio.AtribuirDDDTelefone(ed.NumeroDddTelefone);
                            }
                            catch (Exception e)
                            {
                                // A blank phone area code gets Critica. A filled one that fails
                                // validation gets Aviso. The same pattern is used for the phone,
                                // fax and e-mail below.
                                if (ed.NumeroDddTelefone.Trim() == "")
                                {
                                    _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao("11", TipoVerificacaoErro.Critica), "EndereçoDepartamentoAcionista", "11"));
                                }
                                else
                                {
                                    _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao("11", TipoVerificacaoErro.Aviso), "EndereçoDepartamentoAcionista", "11"));
                                }
                            }

                            try
                            {
                                _enderecoNegocio.AtribuirTelefone(ed.NumeroTelefone);
                            }
                            catch (Exception e)
                            {
                                if (ed.NumeroTelefone.Trim() == "")
                                {
                                    _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao("12", TipoVerificacaoErro.Critica), "EndereçoDepartamentoAcionista", "12"));
                                }
                                else
                                {
                                    _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao("12", TipoVerificacaoErro.Aviso), "EndereçoDepartamentoAcionista", "12"));
                                }
                            }

                            try
                            {
                                _enderecoNegocio.AtribuirDDDFax(ed.NumeroDddFax);
                            }
                            catch (Exception e)
                            {
                                if (ed.NumeroDddFax.Trim() == "")
                                {
                                    _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao("13", TipoVerificacaoErro.Critica), "EndereçoDepartamentoAcionista", "13"));
                                }
                                else
                                {
                                    _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao("13", TipoVerificacaoErro.Aviso), "EndereçoDepartamentoAcionista", "13"));
                                }
                            }

                            try
                            {
                                _enderecoNegocio.AtribuirFax(ed.NumeroFax);
                            }
                            catch (Exception e)
                            {
                                if (ed.NumeroFax.Trim() == "")
                                {
                                    _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao("14", TipoVerificacaoErro.Critica), "EndereçoDepartamentoAcionista", "14"));
                                }
                                else
                                {
                                    _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao("14", TipoVerificacaoErro.Aviso), "EndereçoDepartamentoAcionista", "14"));
                                }
                            }

                            try
                            {
                                _enderecoNegocio.AtribuirEmail(ed.TextoEnderecoEmail);
                            }
                            catch (Exception e)
                            {
                                if (ed.TextoEnderecoEmail.Trim() == "")
                                {
                                    _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao("15", TipoVerificacaoErro.Critica), "EndereçoDepartamentoAcionista", "15"));
                                }
                                else
                                {
                                    _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao("15", TipoVerificacaoErro.Aviso), "EndereçoDepartamentoAcionista", "15"));
                                }
                            }

                            try
                            {
                                _enderecoNegocio.AtribuirLogradouro(ed.NomeLogradouro);
                            }
                            catch (Exception e)
                            {
                                _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao("2", TipoVerificacaoErro.Aviso), "EndereçoDepartamentoAcionista", "2"));
                            }

                            try
                            {
                                _enderecoNegocio.AtribuirCEP(ed.CodigoCep);
                            }
                            catch (Exception e)
                            {
                                _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao("5", TipoVerificacaoErro.Aviso), "EndereçoDepartamentoAcionista", "5"));
                            }

                            try
                            {
                                _enderecoNegocio.AtribuirComplemento(ed.TextoComplementoEndereco);
                            }
                            catch (Exception e)
                            {
                                if (ed.TextoComplementoEndereco.Trim() == "")
                                {
                                    _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao("3", TipoVerificacaoErro.Critica), "EndereçoDepartamentoAcionista", "3"));
                                }
                                else
                                {
                                    _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao("3", TipoVerificacaoErro.Aviso), "EndereçoDepartamentoAcionista", "3"));
                                }
                            }

                            try
                            {
                                // The second argument is true when the country code differs from
                                // OPCAO_PAIS_BRASIL. The state check below uses the same value.
                                _enderecoNegocio.AtribuirMunicipio(ed.CodigoCidade, !(ed.CodigoPais.CodigoPais == OPCAO_PAIS_BRASIL));
                            }
                            catch (Exception e)
                            {
                                _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao("10", TipoVerificacaoErro.Aviso), "EndereçoDepartamentoAcionista", "10"));
                            }

                            try
                            {
                                _enderecoNegocio.AtribuirPais(ed.CodigoPais);
                            }
                            catch (Exception e)
                            {
                                _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao("7", TipoVerificacaoErro.Aviso), "EndereçoDepartamentoAcionista", "7"));
                            }

                            try
                            {
                                _enderecoNegocio.AtribuirSubTipoEndereco(ed.SubTipoEndereco);
                            }
                            catch (Exception e)
                            {
                                _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao("1", TipoVerificacaoErro.Aviso), "EndereçoDepartamentoAcionista", "1"));
                            }

                            try
                            {
                                _enderecoNegocio.AtribuirUF(ed.SiglaUnidadeFederativa, !(ed.CodigoPais.CodigoPais == OPCAO_PAIS_BRASIL));
                            }
                            catch (Exception e)
                            {
                                _erros.Add(new Validador(e.Message, _GrupoQuadroCampoNegocios.RetornaExcecao("8", TipoVerificacaoErro.Aviso), "EndereçoDepartamentoAcionista", "8"));
                            }
                            #endregion
                        }
                    }
                }
                else
                {
                    // When no department exists, a single informational entry replaces all the
                    // field checks.
                    _erros.Add(new Validador("SEM_DEPARTAMENTO_ATIVO", TipodeExcecao.Informacao, "DepartamentoAcionista", grupo));
                }
            }
            return _erros;
        }

        /// <summary>
        /// Método para Liberar os Recursos do objeto
        /// </summary>
        public void Dispose()
        {
            // Only drops the working-copy reference. Lists, form and helper objects are left as
            // they are.
            if (this._departamentoAcionista != null)
            {
                this._departamentoAcionista = null;
            }
        }
        #endregion

        #endregion
    }
}
