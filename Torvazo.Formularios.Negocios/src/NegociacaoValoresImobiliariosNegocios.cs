/*
 * Business logic for a document form that holds a securities-trading record and its grid of linked
 * persons: it loads, validates, saves, copies, exports to XML and imports from XML. Each instance
 * is bound to one Documento, and every data call is scoped to that document's sequential number.
 * The generic ObjectGridControl keeps grid edits in memory as pending add, change and remove
 * lists. Those edits only reach the database when SalvarInformacoes writes the parent record first
 * and then flushes the pending lists through the linked-person business class. Writes to the
 * parent table run inside a TransactionScope together with AtualizarPendenciaDocumento, so the
 * record and the document's pending flag commit or roll back together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using System.Transactions;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Negocios.Validacoes;
using System.Reflection;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    public class NegociacaoValoresImobiliariosNegocios : NegociosBase, INegociacaoValoresImobiliariosNegocios
    {
        /// <summary>
        /// These signature strings are passed to the data-access constructors: ASSINATURA for the
        /// parent table and ASSINATURA_PESSOA_VINCULADA for the linked-person table.
        /// </summary>
        private const string ASSINATURA = "935E4B8F-EEC8-4c88-9F0A-0B10E6EFE0F1";
        private const string ASSINATURA_PESSOA_VINCULADA = "1D0041EA-7566-4c23-9AA4-E25D1BC94825";
        private const string ASSINATURA_COAB = "37FE3A2A-56CB-4b8c-B659-4B6C7BEEA1E4";
        /// <summary>
        /// This file name is appended with a backslash to the folder given to the export methods,
        /// and to the import path when that path has no ".xml" in it.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "NegociacaoValoresImobiliarios.xml";

        /// <summary>
        /// Returns a fresh copy of the grid's current rows on each read, so adding to or removing
        /// from the returned list does not change the grid's pending lists. The elements themselves
        /// are shared, not cloned.
        /// </summary>
        public List<NegociacaoValoresImobiliariosPessoasVinculadas> ListaGridCorrente
        {
            get
            {
                return _objectGridControl.ListaCorrente;
            }
        }

        /// <summary>
        /// Built by the constructors and never replaced, so grid edits accumulate here until
        /// SalvarInformacoes persists them.
        /// </summary>
        private ObjectGridControl<NegociacaoValoresImobiliariosPessoasVinculadas> _objectGridControl;
        private Documento _documento;

        /// <summary>
        /// Seeds the grid from the stored record's linked persons. The fiscal-year dates are loaded
        /// first because the year of the latest exercise start decides which field set the data
        /// layer reads.
        /// </summary>
        public NegociacaoValoresImobiliariosNegocios(Documento documento)
        {
            _documento = documento;

            DatasExerciciosSociaisNegocios verificarExSo = new DatasExerciciosSociaisNegocios();
            verificarExSo.NumeroSequencialDocumento = Convert.ToInt32(documento.NumeroSequencialDocumento);
            verificarExSo.ListarDatas();

            IList<NegociacaoValoresImobiliarios> lista;
            // Example: if the latest exercise started in 2016, the year is below 2017, so
            // Listar(true, false) is used. If it started in 2017 or later, Listar(true, true) is
            // used.
            if (verificarExSo.RetornarDataInicioUltimoExSo().Year < 2017)
                lista = Listar(true, false);
            else
                lista = Listar(true, true);

            // Only the first record's linked-person list seeds the grid; with no stored record the
            // grid starts empty. The list must be non-null here, which Listar ensures for every
            // row it returns when Agregado is true.
            if (lista.Count > 0)
                _objectGridControl = new ObjectGridControl<NegociacaoValoresImobiliariosPessoasVinculadas>(lista[0].LsNegociacaoValoresImobiliariosPessoasVinculadas);
            else
                _objectGridControl = new ObjectGridControl<NegociacaoValoresImobiliariosPessoasVinculadas>();

        }

        /// <summary>
        /// Parameterless form with an empty Documento and an empty grid. Methods that filter by
        /// document work against whatever number that default Documento holds.
        /// </summary>
        public NegociacaoValoresImobiliariosNegocios()
        {
            _documento = new Documento();
            _objectGridControl = new ObjectGridControl<NegociacaoValoresImobiliariosPessoasVinculadas>();
        }

        /// <summary>
        /// Rejects a date that fails the format check or is earlier than the company's constitution
        /// date, both with VALOR_INVALIDO. The format check runs first, so DateTime.Parse only sees
        /// strings that already passed it.
        /// </summary>
        public void ValidarData(string data)
        {
            if (!ValidacaoFormularioBase.ValidarDataValida(data))
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
            if (DateTime.Parse(data) < _documento.CompanhiaAberta.DataConstituicaoEmpresa)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Throws CAMPO_OBRIGATORIO when the validation helper reports the text as empty or null.
        /// </summary>
        public void ValidarCamposText(string texto)
        {
            if (!ValidacaoFormularioBase.ValidarCampoVazioOuNulo(texto))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

        /// <summary>
        /// Throws CAMPO_OBRIGATORIO when the helper reports the current grid rows as empty.
        /// </summary>
        public void ValidarGrid()
        {
            if (ValidacaoFormularioBase.ValidarGridVazia(ListaGridCorrente))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

        /// <summary>
        /// Unlike the constructor, this always asks for the newer field set (true) whatever the
        /// exercise year, and returns null when the document has no record.
        /// </summary>
        public NegociacaoValoresImobiliarios ObterPrimeiroRegistro(bool agregado)
        {
            IList<NegociacaoValoresImobiliarios> lista = Listar(agregado, true);
            if (lista.Count > 0)
                return lista[0];
            else
                return null;
        }

        #region GRID

        public enum TipoOperacaoGrid
        {
            Adicionar,
            Remover,
            Alterar
        }

        /// <summary>
        /// Change overload: it only acts on Alterar, replacing the old row with the new one.
        /// Adicionar and Remover passed here are ignored without error.
        /// </summary>
        public void gerenciarGrid(NegociacaoValoresImobiliariosPessoasVinculadas NegociacaoValoresImobiliariosPessoasVinculadasNovo, NegociacaoValoresImobiliariosPessoasVinculadas negociacaoValoresImobiliariosPessoasVinculadas, TipoOperacaoGrid tipoOperacaoGrid)
        {
            switch (tipoOperacaoGrid)
            {
                case TipoOperacaoGrid.Alterar:
                    _objectGridControl.AlterarRegistroGrid(NegociacaoValoresImobiliariosPessoasVinculadasNovo, negociacaoValoresImobiliariosPessoasVinculadas);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Single-row overload: it handles Adicionar and Remover only, and Alterar passed here is
        /// ignored. Duplicate adds raise REGISTRO_DUPLICADO from the grid control.
        /// </summary>
        public void gerenciarGrid(NegociacaoValoresImobiliariosPessoasVinculadas negociacaoValoresImobiliariosPessoasVinculadas, TipoOperacaoGrid tipoOperacaoGrid)
        {
            switch (tipoOperacaoGrid)
            {
                case TipoOperacaoGrid.Adicionar:
                    _objectGridControl.AdicionarRegistroGrid(negociacaoValoresImobiliariosPessoasVinculadas);
                    break;
                case TipoOperacaoGrid.Remover:
                    _objectGridControl.RemoverRegistroGrid(negociacaoValoresImobiliariosPessoasVinculadas);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reads from a copy of the current rows, so an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public NegociacaoValoresImobiliariosPessoasVinculadas ObterElementoGrid(int indice)
        {
            return _objectGridControl.ListaCorrente[indice];
        }

        /// <summary>
        /// Finds a row by key rather than by reference: document number, record identifier and role
        /// number must all match. Returns -1 when nothing matches. Each access to ListaCorrente
        /// builds a new copy of the list.
        /// </summary>
        public int ObterIndiceElementoGrid(NegociacaoValoresImobiliariosPessoasVinculadas negociacaoValoresImobiliariosPessoasVinculadas)
        {
            for (int i = 0; i < _objectGridControl.ListaCorrente.Count; i++)
            {
                NegociacaoValoresImobiliariosPessoasVinculadas item = _objectGridControl.ListaCorrente[i];
                if (item.Documento.NumeroSequencialDocumento == negociacaoValoresImobiliariosPessoasVinculadas.Documento.NumeroSequencialDocumento
                    && item.NumeroIdentificadorNegociacaoValoresImobiliarios == negociacaoValoresImobiliariosPessoasVinculadas.NumeroIdentificadorNegociacaoValoresImobiliarios
                    && item.NumeroCargoFuncaoPessoaVinculada == negociacaoValoresImobiliariosPessoasVinculadas.NumeroCargoFuncaoPessoaVinculada)
                {
                    return i;
                }
            }
            return -1;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Persists the parent record and then the grid's pending edits. On inclusion, Salvar
        /// returns the new identifier. Otherwise the identifier is taken from the first stored
        /// record, so an update requires at least one existing record or lista[0] throws.
        /// </summary>
        public void SalvarInformacoes(NegociacaoValoresImobiliarios negociacaoValoresImobiliarios, bool _inclusao)
        {
            try
            {
                int identificadorFre = 0;
                // Loaded before any write so that, on update, the identifier comes from the record
                // already in the database rather than from the incoming object.
                IList<NegociacaoValoresImobiliarios> lista = Listar(true, true);

                if (negociacaoValoresImobiliarios != null && _inclusao)
                {
                    // The identifier returned here is stamped on every newly added linked person
                    // below. If negociacaoValoresImobiliarios is null, it stays 0.
                    identificadorFre = Salvar(negociacaoValoresImobiliarios);
                }
                else if (negociacaoValoresImobiliarios != null && !_inclusao)
                {
                    identificadorFre = lista[0].NumeroIdentificadorNegociacaoValoresImobiliarios;
                    negociacaoValoresImobiliarios.NumeroIdentificadorNegociacaoValoresImobiliarios = identificadorFre;
                    Atualizar(negociacaoValoresImobiliarios);
                }

                // Pending edits are flushed in a fixed order: inserts, then updates, then deletes.
                // The linked-person business object is disposed at the end of the block.
                using (NegociacaoValoresImobiliariosPessoasVinculadasNegocios negociacaoValoresImobiliariosPessoasVinculadasNegocios = new NegociacaoValoresImobiliariosPessoasVinculadasNegocios(_documento))
                {

                    // Only added rows receive the parent identifier; changed and removed rows keep
                    // the one they were loaded with.
                    foreach (var item in _objectGridControl.ListaAdicionar)
                    {
                        item.NumeroIdentificadorNegociacaoValoresImobiliarios = identificadorFre;
                        negociacaoValoresImobiliariosPessoasVinculadasNegocios.Salvar(item);
                    }

                    foreach (var item in _objectGridControl.ListaAlterar)
                    {
                        negociacaoValoresImobiliariosPessoasVinculadasNegocios.Atualizar(item);
                    }

                    foreach (var item in _objectGridControl.ListaRemover)
                    {
                        negociacaoValoresImobiliariosPessoasVinculadasNegocios.Excluir(item);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Copies every record of the old document, with its linked persons, into the new document.
        /// Each parent is saved under the new document number, and the identifier returned by that
        /// save becomes the foreign key of its copied children.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (NegociacaoValoresImobiliariosDados negociacaoValoresImobiliariosDados = new NegociacaoValoresImobiliariosDados(Database, ASSINATURA))
            {
                using (NegociacaoValoresImobiliariosPessoasVinculadasDados negociacaoValoresImobiliariosPessoasVinculadasDados = new NegociacaoValoresImobiliariosPessoasVinculadasDados(Database, ASSINATURA_PESSOA_VINCULADA))
                {
                    List<NegociacaoValoresImobiliarios> lsNegociacaoValoresImobiliarios = new List<NegociacaoValoresImobiliarios>();
                    lsNegociacaoValoresImobiliarios.AddRange(negociacaoValoresImobiliariosDados.Listar(new Documento(numeroSequencialDocumentoAntigo), true));
                    foreach (var item in lsNegociacaoValoresImobiliarios)
                    {
                        // The document number is rewritten before saving so that the insert lands
                        // on the new document.
                        item.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        int numeroNegociacaoValoresImobiliarios = negociacaoValoresImobiliariosDados.Salvar(item);
                        // Children are fetched with the old document number and the identifier
                        // held by the item. The new identifier is kept separately in
                        // numeroNegociacaoValoresImobiliarios and is only applied to the children
                        // afterwards.
                        item.LsNegociacaoValoresImobiliariosPessoasVinculadas.AddRange(negociacaoValoresImobiliariosPessoasVinculadasDados.Listar(new Documento(numeroSequencialDocumentoAntigo), item.NumeroIdentificadorNegociacaoValoresImobiliarios));

                        foreach (var itemDetalhe in item.LsNegociacaoValoresImobiliariosPessoasVinculadas)
                        {
                            itemDetalhe.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                            itemDetalhe.NumeroIdentificadorNegociacaoValoresImobiliarios = numeroNegociacaoValoresImobiliarios;
                            negociacaoValoresImobiliariosPessoasVinculadasDados.Salvar(itemDetalhe);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Delegates the count for the given document number to the data layer and rethrows any
        /// failure unchanged.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (NegociacaoValoresImobiliariosDados negociacaoValoresImobiliariosDados = new NegociacaoValoresImobiliariosDados(Database, ASSINATURA))
                {
                    return negociacaoValoresImobiliariosDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region CRUD
        /// <summary>
        /// Updates the record and marks the document pending in one ambient transaction. If either
        /// call throws before Complete, disposing the scope rolls both back.
        /// </summary>
        public void Atualizar(NegociacaoValoresImobiliarios negociacaoValoresImobiliarios)
        {
            using (NegociacaoValoresImobiliariosDados negociacaoValoresImobiliariosDados = new NegociacaoValoresImobiliariosDados(Database, ASSINATURA))
            {
                using (TransactionScope trscope = new TransactionScope(TransactionScopeOption.Required))
                {
                    negociacaoValoresImobiliariosDados.Atualizar(negociacaoValoresImobiliarios);
                    // Inside the scope, so the pending flag is only written when the update
                    // commits too.
                    AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);

                    trscope.Complete();
                }
            }
        }

        /// <summary>
        /// Deletes linked persons first and then the parent, all in one transaction. A null
        /// argument does nothing, and a null child list skips straight to deleting the parent.
        /// </summary>
        public void Excluir(NegociacaoValoresImobiliarios negociacaoValoresImobiliarios)
        {
            using (NegociacaoValoresImobiliariosDados negociacaoValoresImobiliariosDados = new NegociacaoValoresImobiliariosDados(Database, ASSINATURA))
            {
                if (negociacaoValoresImobiliarios != null)
                {
                    using (TransactionScope trscope = new TransactionScope(TransactionScopeOption.Required))
                    {
                        if (negociacaoValoresImobiliarios.LsNegociacaoValoresImobiliariosPessoasVinculadas != null)
                            foreach (var item in negociacaoValoresImobiliarios.LsNegociacaoValoresImobiliariosPessoasVinculadas)
                            {
                                // A new business object is created for each child. With
                                // TransactionScopeOption.Required, any connection it opens can
                                // join the enclosing transaction.
                                NegociacaoValoresImobiliariosPessoasVinculadasNegocios eventosSocietariosNegociosics = new NegociacaoValoresImobiliariosPessoasVinculadasNegocios(_documento);
                                eventosSocietariosNegociosics.Excluir(item);
                            }
                        negociacaoValoresImobiliariosDados.Excluir(negociacaoValoresImobiliarios);
                        AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);

                        trscope.Complete();
                    }
                }
            }
        }

        /// <summary>
        /// Inserts the record, marks the document pending, and returns the identifier produced by
        /// the data layer. The identifier is 0 only if the scope throws before assignment, in which
        /// case the exception propagates instead.
        /// </summary>
        public int Salvar(NegociacaoValoresImobiliarios negociacaoValoresImobiliarios)
        {
            int identificadorFre = 0;
            using (NegociacaoValoresImobiliariosDados negociacaoValoresImobiliariosDados = new NegociacaoValoresImobiliariosDados(Database, ASSINATURA))
            {
                using (TransactionScope trscope = new TransactionScope(TransactionScopeOption.Required))
                {
                    identificadorFre = negociacaoValoresImobiliariosDados.Salvar(negociacaoValoresImobiliarios);
                    AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
                    trscope.Complete();
                }
            }
            return identificadorFre;
        }

        /// <summary>
        /// Loads one record of this document by identifier. When found, its linked persons are
        /// appended to its existing list; a missing record returns null with no child lookup.
        /// </summary>
        public NegociacaoValoresImobiliarios Selecionar(int numeroIdentificadorNegociacaoValoresImobiliarios, bool Agregado)
        {
            using (NegociacaoValoresImobiliariosDados negociacaoValoresImobiliariosDados = new NegociacaoValoresImobiliariosDados(Database, ASSINATURA))
            {
                NegociacaoValoresImobiliarios negociacaoValoresImobiliarios = negociacaoValoresImobiliariosDados.Selecionar(_documento, numeroIdentificadorNegociacaoValoresImobiliarios);

                if (negociacaoValoresImobiliarios != null)
                {
                    NegociacaoValoresImobiliariosPessoasVinculadasNegocios negociacaoValoresImobiliariosPessoasVinculadasNegocios = new NegociacaoValoresImobiliariosPessoasVinculadasNegocios(_documento);
                    negociacaoValoresImobiliarios.LsNegociacaoValoresImobiliariosPessoasVinculadas.AddRange(negociacaoValoresImobiliariosPessoasVinculadasNegocios.Listar(numeroIdentificadorNegociacaoValoresImobiliarios));
                }
                return negociacaoValoresImobiliarios;
            }
        }

        /// <summary>
        /// Returns the document's records. visualizarCampoNovo is passed straight to the data
        /// layer, and Agregado decides whether each record's linked persons are appended.
        /// </summary>
        public IList<NegociacaoValoresImobiliarios> Listar(bool Agregado, bool visualizarCampoNovo)
        {
            using (NegociacaoValoresImobiliariosDados negociacaoValoresImobiliariosDados = new NegociacaoValoresImobiliariosDados(Database, ASSINATURA))
            {
                IList<NegociacaoValoresImobiliarios> LsNegociacaoValoresImobiliarios = negociacaoValoresImobiliariosDados.Listar(_documento, visualizarCampoNovo);

                if (Agregado && LsNegociacaoValoresImobiliarios != null)
                {
                    NegociacaoValoresImobiliariosPessoasVinculadasNegocios negociacaoValoresImobiliariosPessoasVinculadasNegocios = new NegociacaoValoresImobiliariosPessoasVinculadasNegocios(_documento);
                    foreach (var item in LsNegociacaoValoresImobiliarios)
                    {
                        // A record whose list is already non-null gets its children appended. A
                        // record whose list is null is given an empty list and no child lookup, so
                        // it still reaches callers non-null.
                        if (item.LsNegociacaoValoresImobiliariosPessoasVinculadas != null)
                        {
                            item.LsNegociacaoValoresImobiliariosPessoasVinculadas.AddRange(negociacaoValoresImobiliariosPessoasVinculadasNegocios.Listar(item.NumeroIdentificadorNegociacaoValoresImobiliarios));
                        }
                        else
                        {
                            item.LsNegociacaoValoresImobiliariosPessoasVinculadas = new List<NegociacaoValoresImobiliariosPessoasVinculadas>();
                        }
                    }
                }
                return LsNegociacaoValoresImobiliarios;
            }
        }

        #endregion

        #region Xml

        /// <summary>
        /// Writes the record list to the fixed file name under the given folder using the older
        /// field set (false). A null list writes no file.
        /// </summary>
        public void ExportarXmlNovoFRE(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            IList<NegociacaoValoresImobiliarios> negociacaoValoresImobiliarios = Listar(true, false);

            if (negociacaoValoresImobiliarios != null)
            {
                List<NegociacaoValoresImobiliarios> lsNegociacaoValoresImobiliarios = new List<NegociacaoValoresImobiliarios>();
                lsNegociacaoValoresImobiliarios.AddRange(negociacaoValoresImobiliarios);
                Serializador.SerializarXml<List<NegociacaoValoresImobiliarios>>(lsNegociacaoValoresImobiliarios, caminhoArquivo);
            }
        }

        /// <summary>
        /// Same as ExportarXmlNovoFRE except that it reads with the newer field set (true).
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            IList<NegociacaoValoresImobiliarios> negociacaoValoresImobiliarios = Listar(true, true);

            if (negociacaoValoresImobiliarios != null)
            {
                List<NegociacaoValoresImobiliarios> lsNegociacaoValoresImobiliarios = new List<NegociacaoValoresImobiliarios>();
                lsNegociacaoValoresImobiliarios.AddRange(negociacaoValoresImobiliarios);
                Serializador.SerializarXml<List<NegociacaoValoresImobiliarios>>(lsNegociacaoValoresImobiliarios, caminhoArquivo);
            }
        }

        /// <summary>
        /// Reads a list of records from XML and inserts each one, and its linked persons, under the
        /// document number in parametros[0]. It returns null on success and throws
        /// OBJETO_DESERIALIZADO_VAZIO when deserialization yields null.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            //Verificar se arquivo termina com o nome do xml esperado
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            List<NegociacaoValoresImobiliarios> lsNegociacaoValoresImobiliarios = null;

            // parametros[0] is parsed with Idioma.Cultura. A missing element throws
            // IndexOutOfRangeException, and non-numeric text throws FormatException before the
            // file is read.
            long numeroSequencialDocumento = long.Parse(parametros[0].ToString(), Idioma.Cultura);

            try
            {
                lsNegociacaoValoresImobiliarios = Serializador.DeserializarXml<List<NegociacaoValoresImobiliarios>>(caminhoArquivo);

                if (lsNegociacaoValoresImobiliarios != null)
                {
                    NegociacaoValoresImobiliariosPessoasVinculadasNegocios negociacaoValoresImobiliariosPessoasVinculadasNegocios = new NegociacaoValoresImobiliariosPessoasVinculadasNegocios(_documento);

                    foreach (var item in lsNegociacaoValoresImobiliarios)
                    {
                        if (item.Documento == null)
                            item.Documento = new Documento();

                        item.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                        // Salvar's return value overwrites the identifier that came from the file,
                        // so the children saved next point at the newly inserted parent.
                        item.NumeroIdentificadorNegociacaoValoresImobiliarios = Salvar(item);

                        // Each imported record must carry a non-null linked-person list for this
                        // loop to run.
                        foreach (var itemDetalhe in item.LsNegociacaoValoresImobiliariosPessoasVinculadas)
                        {
                            if (itemDetalhe.Documento == null)
                                itemDetalhe.Documento = new Documento();

                            itemDetalhe.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                            itemDetalhe.NumeroIdentificadorNegociacaoValoresImobiliarios = item.NumeroIdentificadorNegociacaoValoresImobiliarios;
                            negociacaoValoresImobiliariosPessoasVinculadasNegocios.Salvar(itemDetalhe);
                        }
                    }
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

        /// <summary>
        /// Replaces a document's data from a file by deleting the stored parent and linked-person
        /// rows for that document number, then importing. Both deletes run before ImportarXml,
        /// outside any transaction shown here.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            object objeto = null;

            using (NegociacaoValoresImobiliariosDados negociacaoValoresImobiliariosDados = new NegociacaoValoresImobiliariosDados(Database, ASSINATURA))
            {
                new NegociacaoValoresImobiliariosDados(Database, ASSINATURA).Excluir(numeroSequencialDocto);
                new NegociacaoValoresImobiliariosPessoasVinculadasDados(Database, ASSINATURA_PESSOA_VINCULADA).Excluir(numeroSequencialDocto);

                objeto = ImportarXml(caminhoArquivo, numeroSequencialDocto);
            }
            return objeto;
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region "Validar Aba"
        /// <summary>
        /// Builds one Validador per failed rule instead of stopping at the first failure. Each rule
        /// sits in its own try/catch, so an exception of any kind, including a null field, becomes
        /// a validator carrying that exception's message.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> lsRetornarValidador = new List<Validador>();
            Validador validador = null;
            String nomeGrupoQuadro = String.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // Resolves the group/panel name used to label every validator below.
            nomeGrupoQuadro = arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioPolíticaNegociacaoValoresMobiliarios");

            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(nomeGrupoQuadro, _documento.NumeroSequencialDocumento);
            IList<NegociacaoValoresImobiliarios> lsIressao = Listar(true, true);

            string nomeFormulario = "PoliticaNegociacaoValoresMobiliarios";

            // Only the first record is checked. The field key is the panel name followed by a
            // digit; for a panel named "Q", the description rule yields "Q6".
            if (lsIressao.Count > 0)
            {
                try
                {
                    // The description must be non-empty and at most 4000 characters. A null value
                    // throws NullReferenceException, which is also caught and reported.
                    if (lsIressao[0].PeriodoVedacaoDescricaoProcedimentos == "" || lsIressao[0].PeriodoVedacaoDescricaoProcedimentos.ToCharArray().Length > 4000)
                        throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
                catch (Exception e)
                {
                    validador = new Validador(e.Message, grupoQuadroCampoNegocios.RetornaExcecao(nomeGrupoQuadro, TipoVerificacaoErro.Campo), nomeFormulario, nomeGrupoQuadro + "" + 6);
                    lsRetornarValidador.Add(validador);
                }

                try
                {
                    // The main-characteristics text must be non-empty and at most 8000 characters,
                    // reported under suffix 5.
                    if (lsIressao[0].PrincipaisCaracteristicas == "" || lsIressao[0].PrincipaisCaracteristicas.ToCharArray().Length > 8000)
                        throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
                catch (Exception e)
                {
                    validador = new Validador(e.Message, grupoQuadroCampoNegocios.RetornaExcecao(nomeGrupoQuadro, TipoVerificacaoErro.Campo), nomeFormulario, nomeGrupoQuadro + "" + 5);
                    lsRetornarValidador.Add(validador);
                }

                try
                {

                    // The grid must have at least one linked person, and each role text must be
                    // non-empty and at most 1000 characters. The first bad row ends the loop, so
                    // the whole grid yields at most one validator, under suffix 3.
                    if (lsIressao[0].LsNegociacaoValoresImobiliariosPessoasVinculadas.Count > 0)
                    {
                        foreach (var item in lsIressao[0].LsNegociacaoValoresImobiliariosPessoasVinculadas)
                        {
                            if (item.CargoFuncaoPessoaVinculada == "" || item.CargoFuncaoPessoaVinculada.ToCharArray().Length > 1000)
                                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                        }

                    }
                    else
                    {
                        throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                    }
                }
                catch (Exception e)
                {

                    validador = new Validador(e.Message, grupoQuadroCampoNegocios.RetornaExcecao(nomeGrupoQuadro, TipoVerificacaoErro.Campo), nomeFormulario, nomeGrupoQuadro + "" + 3);
                    lsRetornarValidador.Add(validador);
                }

                try
                {
                    DatasExerciciosSociaisNegocios verificarExSo = new DatasExerciciosSociaisNegocios();
                    verificarExSo.NumeroSequencialDocumento = Convert.ToInt32(_documento.NumeroSequencialDocumento);
                    verificarExSo.ListarDatas();
                    // The approving-body field is only required when the latest exercise starts in
                    // 2017 or later. Null, empty and whitespace-only values all fail, under suffix
                    // 8.
                    if (verificarExSo.RetornarDataInicioUltimoExSo().Year >= 2017)
                    {
                        if (String.IsNullOrEmpty(lsIressao[0].OrgaoResponsavelPelaAprovacao))
                        {
                            throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                        }
                        if (lsIressao[0].OrgaoResponsavelPelaAprovacao.Trim().Length == 0)
                        {
                            throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                        }
                    }
                }
                catch (Exception e)
                {

                    validador = new Validador(e.Message, grupoQuadroCampoNegocios.RetornaExcecao(nomeGrupoQuadro, TipoVerificacaoErro.Campo), nomeFormulario, nomeGrupoQuadro + "" + 8);
                    lsRetornarValidador.Add(validador);
                }
            }
            else
            {

                // With no record, a single validator is returned, keyed by the panel name alone
                // with no digit.
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception e)
                {

                    validador = new Validador(e.Message, grupoQuadroCampoNegocios.RetornaExcecao(nomeGrupoQuadro, TipoVerificacaoErro.Campo), nomeFormulario, nomeGrupoQuadro);
                    lsRetornarValidador.Add(validador);
                }
            }
            return lsRetornarValidador;
        }

        #endregion

    }

    /// <summary>
    /// Tracks in-memory grid edits as four lists: rows currently shown, and rows pending insert,
    /// update and delete. Callers read copies of these lists through the properties.
    /// </summary>
    class ObjectGridControl<T>
    {
        private List<T> _lsObjetosAdicionar;
        private List<T> _lsObjetosRemover;
        private List<T> _lsObjetosCorrente;
        private List<T> _lsObjetosAlterar;

        /// <summary>
        /// Obtém uma visualização da lista com suas alterações efetuadas.
        /// </summary>
        public List<T> ListaCorrente
        {
            get
            {
                // Shallow copy: the list is new, but its elements are the same objects held by the
                // grid.
                return new List<T>(_lsObjetosCorrente);
            }
        }

        public List<T> ListaAdicionar
        {
            get
            {
                return new List<T>(_lsObjetosAdicionar);
            }
        }

        public List<T> ListaRemover
        {
            get
            {
                return new List<T>(_lsObjetosRemover);
            }
        }

        public List<T> ListaAlterar
        {
            get
            {
                return new List<T>(_lsObjetosAlterar);
            }
        }


        public ObjectGridControl()
        {
            _lsObjetosAdicionar = new List<T>();
            _lsObjetosAlterar = new List<T>();
            _lsObjetosCorrente = new List<T>();
            _lsObjetosRemover = new List<T>();
        }

        /// <summary>
        /// Instancia a classe criando a lista de objetos para operações na grid
        /// E atualiza a lista de itens que estão correntemente na grid
        /// </summary>
        /// <param name="listaOriginal"></param>
        public ObjectGridControl(IList<T> listaOriginal)
        {
            _lsObjetosAdicionar = new List<T>();
            _lsObjetosAlterar = new List<T>();
            // The current list is copied from listaOriginal, so later changes to the caller's list
            // do not show up in the grid. The pending lists start empty because loaded rows are
            // already stored.
            _lsObjetosCorrente = new List<T>(listaOriginal);
            _lsObjetosRemover = new List<T>();
        }

        /// <summary>
        /// Matches items by value: an item matches when, for every public property of T, both
        /// values are null or the item's value Equals the target's. It returns the first matching
        /// index or -1. Example: two separate objects with identical property values match.
        /// </summary>
        private int ObterIndiceRegistro(T ItemProcurado, List<T> collection)
        {
            Type myObjectType = typeof(T);
            PropertyInfo[] pListProperty = myObjectType.GetProperties();


            for (int i = 0; i < collection.Count; i++)
            {
                T item = collection[i];

                bool isFinded = true;
                //percorre os campos, veirifica se a coleção atual tem a msm propriedade que o objeto que esta sendo procurado
                foreach (PropertyInfo propertyItem in pListProperty)
                {
                    // GetValue is called again for each comparison, so every property getter runs
                    // several times per item.
                    if (propertyItem.GetValue(item, null) != null && propertyItem.GetValue(ItemProcurado, null) != null)
                    {
                        if (!propertyItem.GetValue(item, null).Equals(propertyItem.GetValue(ItemProcurado, null)))
                        {
                            isFinded = false;
                            break;
                        }
                    }
                    else
                    {
                        // Reached when at least one side is null; exactly one null means the items
                        // differ.
                        if (propertyItem.GetValue(item, null) != null || propertyItem.GetValue(ItemProcurado, null) != null)
                        {
                            isFinded = false;
                            break;
                        }
                    }
                }

                if (isFinded)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Remove um registro da grid (grid já populada)
        /// Localiza o item a ser removido na lista correspondente e o remove (se a lista for incluir, remove
        /// da lista de adicionar, se a lista for alterar, remove da lista e inclui na lista de remover, se for incluir na lista de remover)
        /// </summary>
        /// <param name="objeto"></param> Objeto a ser removido
        public void RemoverRegistroGrid(T objeto)
        {
            try
            {
                // Both indexes are taken before any list changes. A row pending insert is simply
                // dropped, since it was never stored.
                int indice = ObterIndiceRegistro(objeto, _lsObjetosAdicionar);
                int indicea = ObterIndiceRegistro(objeto, _lsObjetosAlterar);

                if (indice != -1)
                {
                    _lsObjetosAdicionar.RemoveAt(indice);
                }
                else if (indicea != -1)
                {
                    // A row pending update is moved to the delete list, so its update is not sent
                    // before it is deleted.
                    _lsObjetosAlterar.RemoveAt(indicea);
                    _lsObjetosRemover.Add(objeto);
                }
                else
                {
                    _lsObjetosRemover.Add(objeto);
                }
                // Removal from the current list uses List.Remove, which relies on the element
                // type's Equals rather than the property-by-property match used above.
                _lsObjetosCorrente.Remove(objeto);

            }
            catch (ParametroInvalidoExcecao e)
            {
                throw e;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Adiciona um registro na grid (grid já populada)
        /// </summary>
        /// <param name="objeto">Objeto a ser incluído</param>
        public void AdicionarRegistroGrid(T objeto)
        {
            try
            {

                // Duplicates are judged by value against the rows currently shown, so re-adding a
                // removed row is allowed.
                int indice = ObterIndiceRegistro(objeto, _lsObjetosCorrente);
                if (indice != -1)
                {
                    throw new ParametroInvalidoExcecao("REGISTRO_DUPLICADO");
                }
                _lsObjetosCorrente.Add(objeto);
                _lsObjetosAdicionar.Add(objeto);

            }
            catch (ParametroInvalidoExcecao e)
            {
                throw e;

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Altera um registro na grid (grid já populada)
        /// </summary>
        /// <param name="objetoNovo">Objeto novo enviando da tela</param>
        /// <param name="objeto">Objeto antigo, que será alterado.</param>
        public void AlterarRegistroGrid(T objetoNovo, T objeto)
        {
            try
            {
                // The old row is located by value in both the current rows and the pending
                // inserts.
                int indice = ObterIndiceRegistro(objeto, _lsObjetosCorrente);
                int indicea = ObterIndiceRegistro(objeto, _lsObjetosAdicionar);

                if (indice != -1)
                {
                    // If the row is still pending insert, it is replaced in that list so the
                    // insert carries the new values and no update is queued. Otherwise the new
                    // object is queued as an update.
                    if (indicea != -1)
                    {
                        _lsObjetosCorrente[indice] = objetoNovo;
                        _lsObjetosAdicionar[indicea] = objetoNovo;
                    }
                    else
                    {
                        _lsObjetosCorrente[indice] = objetoNovo;
                        _lsObjetosAlterar.Add(objetoNovo);
                    }
                }
                else
                {
                    // Raised when the old row is not among the current rows.
                    throw new ParametroInvalidoExcecao("PARAMETRO_NAO_EXISTE");
                }
            }
            catch (ValorInvalidoExcecao e)
            {
                throw e;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

    }
}
