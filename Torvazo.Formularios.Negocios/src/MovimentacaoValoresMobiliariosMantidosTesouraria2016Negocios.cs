/*
 * Keeps the in-memory list of treasury-held securities movement rows for one document, lets a form
 * edit one row at a time, and writes the list to two tables: the movement rows and the linked
 * holdings rows built by FormatarValoresMantidos. A form selects a row with AtribuirIndiceLista,
 * edits the current record through the properties, and commits it with AdicionarLista, which runs
 * the duplicate check. Excluir queues rows that Salvar deletes before it inserts or updates the
 * rest. The property setters, AdicionarLista and Excluir raise _houveAlteracao. While it is
 * raised, ListarMovimentacaoValoresMobiliarios does not reload, and only Salvar or
 * SalvarImportacao clear it. The same list is also exported to XML, imported from the current or
 * older format, checked by VerificarErros and copied to a new document by
 * ReaproveitarFormularioReferencia, while option lists for the form come from DominioNegocios at
 * the domain version recorded for the document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Business layer for one form's rows; Database and the XML and error-check members overridden
    /// below come from NegociosBase.
    /// </summary>
    public class MovimentacaoValoresMobiliariosMantidosTesouraria2016Negocios : NegociosBase
    {
        #region Atributos

        /// <summary>
        /// Passed to each ValorMobiliarioMantidoTesourariaDados created here, the access object for
        /// the holdings rows.
        /// </summary>
        private const string ASSINATURA = "6EDB8234-D9D4-4c85-8116-04DB70412C39";

        /// <summary>
        /// Passed to each MovimentacaoValoresMobiliariosMantidosTesouraria2016Dados created here,
        /// the access object for the movement rows.
        /// </summary>
        private const string ASSINATURA_DADOS = "BC077220-B8EB-42ff-B1A0-9AF82A12A7A8";

        /// <summary>
        /// Passed only to VersaoDominioDados, used when the document has no version recorded for a
        /// domain.
        /// </summary>
        private const string ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";

        /// <summary>
        /// File name joined to a folder path on export and on import of the current-format list.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "MovimentacaoValoresMobiliariosMantidosTesouraria.xml";

        /// <summary>
        /// Second file, read only in the older-format import path; it holds the holdings rows that
        /// SalvarImportacao links to the converted movement rows.
        /// </summary>
        private const string NOME_ARQUIVO_XML2 = "ValorMobiliarioMantidoTesourariaNegocios.xml";

        /// <summary>
        /// Atributo Commons da classe  MovimentacaoValoresMobiliariosMantidosTesouraria2016.
        /// </summary>
        private List<MovimentacaoValoresMobiliariosMantidosTesouraria2016> listaMovimentacao = new List<MovimentacaoValoresMobiliariosMantidosTesouraria2016>();

        /// <summary>
        /// Rows removed with Excluir; Salvar deletes them from both tables and then clears this
        /// list.
        /// </summary>
        private List<MovimentacaoValoresMobiliariosMantidosTesouraria2016> listaMovimentacaoExclusao = new List<MovimentacaoValoresMobiliariosMantidosTesouraria2016>();

        /// <summary>
        /// Holdings rows read from the older-format XML; SalvarImportacao matches movement rows
        /// against them.
        /// </summary>
        private List<ValorMobiliarioMantidoTesouraria> listaValoresMobiliariosMantidosTesouraria = new List<ValorMobiliarioMantidoTesouraria>();

        /// <summary>
        /// The record that the public properties read and write; AtribuirIndiceLista replaces it
        /// with a copy of a list row or a fresh record.
        /// </summary>
        private MovimentacaoValoresMobiliariosMantidosTesouraria2016 movimentacao = new MovimentacaoValoresMobiliariosMantidosTesouraria2016();

        private MovimentacaoValoresMobiliariosMantidosTesourariaNegocios movimentacaoNegocios;

        private ValorMobiliarioMantidoTesourariaNegocios valoresMantidosNegocios;

        /// <summary>
        /// Document whose rows are handled; the parameterless constructor leaves this as an empty
        /// Documento.
        /// </summary>
        private Documento _documento = new Documento();

        /// <summary>
        /// Position chosen by AtribuirIndiceLista; 0 or more makes AdicionarLista overwrite that
        /// row, -1 makes it append.
        /// </summary>
        private int _indiceLista = -1;

        /// <summary>
        /// Row the form treats as selected, -1 for none; ValidarRegistroExistente uses it so that a
        /// row is not counted as its own duplicate.
        /// </summary>
        private int _linhaSelecionada = -1;

        /// <summary>
        /// While true, IndicarAlteracao reports no change, so filling the properties during a load
        /// does not mark the form as edited.
        /// </summary>
        private bool _carregamentoInicial = false;

        /// <summary>
        /// Pending-edit flag; while true, ListarMovimentacaoValoresMobiliarios returns the
        /// in-memory list instead of rereading the database.
        /// </summary>
        private bool _houveAlteracao = false;

        #endregion


        #region construtores
        /// <summary>
        /// Loads the document, binds it to the current record and fills listaMovimentacao from the
        /// database; _houveAlteracao is still false here, so the load always runs.
        /// </summary>
        public MovimentacaoValoresMobiliariosMantidosTesouraria2016Negocios(long numeroSequencialDocumento)

        {
            // Chained assignment: _documento and the current record's Documento end up holding the
            // same object.
            movimentacao.FormularioReferencia.Documento = _documento = new DocumentoNegocios(numeroSequencialDocumento).RetornarDocumento();
            ListarMovimentacaoValoresMobiliarios();
        }

        /// <summary>
        /// Método construtor da classe MovimentacaoValoresMobiliariosMantidosTesouraria2016Negocios.
        /// </summary>
        public MovimentacaoValoresMobiliariosMantidosTesouraria2016Negocios(long numeroSequencialDocumento, bool onlyEnet)

        {
            // Works like the single-argument constructor, except that onlyEnet is also passed to
            // DocumentoNegocios.
            movimentacao.FormularioReferencia.Documento = _documento = new DocumentoNegocios(numeroSequencialDocumento, onlyEnet).RetornarDocumento();
            ListarMovimentacaoValoresMobiliarios();
        }

        /// <summary>
        /// Método construtor da classe MovimentacaoValoresMobiliariosMantidosTesouraria2016Negocios.
        /// </summary>
        public MovimentacaoValoresMobiliariosMantidosTesouraria2016Negocios()

        {
            // No document is loaded and the list stays empty; _documento keeps its field
            // initializer, an object separate from the Documento set here.
            movimentacao.FormularioReferencia.Documento = new Documento();
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Propriedade setada com insert/update na base de dados
        /// </summary>
        public bool CarregamentoInicial
        {
            // While true, the property setters leave _houveAlteracao unchanged; IndicarAlteracao
            // is the only member here that reads it.
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        /// <summary>
        /// Propriedade setada com insert/update na base de dados
        /// </summary>
        public bool HouveAlteracao
        {
            // Also raised by AdicionarLista and Excluir and cleared by Salvar and
            // SalvarImportacao; callers may also set it directly.
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }
        #region PagCorrecao2015/2016

        ///<summary>
        ///Numero sequencial do registro que identifica a movimentação.
        ///</summary>
        public int NumeroIdentificacaoValorMobiliarioMantidoTerouraria
        {
            // Unlike the other properties, this setter never marks a change; 0 means the row has
            // no movement id yet, and Salvar will insert it.
            get { return movimentacao.NumeroIdentificacaoValorMobiliarioMantidoTerouraria; }
            set { movimentacao.NumeroIdentificacaoValorMobiliarioMantidoTerouraria = value; }
        }

        ///<summary>
        ///Numero sequencial do exercício social.
        ///</summary>
        public ExercicioSocial ExercicioSocial
        {
            get { return movimentacao.ExercicioSocial; }
            set 
            {
                // Every setter below follows this pattern: IndicarAlteracao compares the stored
                // and new values as objects, and the flag is only raised here, never cleared.
                // Example: CodigoEspecieAcao 3 set to 3 leaves the flag as it is; set to 4, it
                // raises the flag unless a load is in progress.
                if (IndicarAlteracao(movimentacao.ExercicioSocial, value)) _houveAlteracao = true;
                movimentacao.ExercicioSocial = value;
            }
        }

        ///<summary>
        ///Codigo demonstrativo da espécie de ação.
        ///</summary>
        public int CodigoEspecieAcao
        {
            get { return movimentacao.CodigoEspecieAcao; }
            set 
            {
                if (IndicarAlteracao(movimentacao.CodigoEspecieAcao, value)) _houveAlteracao = true;
                movimentacao.CodigoEspecieAcao = value; 
            }
        }

        ///<summary>
        ///Codigo demonstrativo do valor mobiliario.
        ///</summary>
        public int CodigoValorMobiliario
        {
            get { return movimentacao.CodigoValorMobiliario; }
            set 
            {
                if (IndicarAlteracao(movimentacao.CodigoValorMobiliario, value)) _houveAlteracao = true;
                movimentacao.CodigoValorMobiliario = value; 
            }
        }

        ///<summary>
        ///Codigo demonstrativos das classes de ação preferencial.
        ///</summary>
        public int CodigoClasseAcaoPreferencial
        {
            get { return movimentacao.CodigoClasseAcaoPreferencial; }
            set 
            {
                if (IndicarAlteracao(movimentacao.CodigoClasseAcaoPreferencial, value)) _houveAlteracao = true;
                movimentacao.CodigoClasseAcaoPreferencial = value; 
            }
        }
        ///<summary>
        ///Codigo demonstrativo da Escala da moeda.
        ///</summary>
        public int CodigoFatorCotacao
        {
            // Exposed as the quote factor but stored in CodigoEscalaAcao; FormatarValoresMantidos
            // turns 0 into 1 when it builds the holdings row.
            get { return movimentacao.CodigoEscalaAcao; }
            set
            {
                if (IndicarAlteracao(movimentacao.CodigoEscalaAcao, value)) _houveAlteracao = true;
                movimentacao.CodigoEscalaAcao = value;
            }
        }
        ///<summary>
        ///Descrição das alterações dos preços de valores mobiliários.
        ///</summary>
        public string DescricaoValorMobiliario
        {
            get { return movimentacao.DescricaoValorMobiliario; }
            set 
            {
                if (IndicarAlteracao(movimentacao.DescricaoValorMobiliario, value)) _houveAlteracao = true;
                movimentacao.DescricaoValorMobiliario = value; 
            }
        }

        ///<summary>
        ///Quantidade física de valores mobiliários no saldo inicial da movimentação das ações em tesouraria.
        ///</summary>
        public long QuantidadeFisicaSaldoInicial
        {
            get { return movimentacao.QuantidadeFisicaSaldoInicial; }
            set 
            {
                if (IndicarAlteracao(movimentacao.QuantidadeFisicaSaldoInicial, value)) _houveAlteracao = true;
                movimentacao.QuantidadeFisicaSaldoInicial = value; 
            }
        }

        ///<summary>
        ///Quantidade física de ações adquiridas na movimentação.
        ///</summary>
        public long QuantidadeFisicaAquisicao
        {
            get { return movimentacao.QuantidadeFisicaAquisicao; }
            set 
            {
                if (IndicarAlteracao(movimentacao.QuantidadeFisicaAquisicao, value)) _houveAlteracao = true;
                movimentacao.QuantidadeFisicaAquisicao = value; 
            }
        }

        ///<summary>
        ///Preço medio das ações adquiridas na movimentação.
        ///</summary>
        public decimal ValorPrecoMedioAquisicao
        {
            get { return movimentacao.ValorPrecoMedioAquisicao; }
            set 
            {
                if (IndicarAlteracao(movimentacao.ValorPrecoMedioAquisicao, value)) _houveAlteracao = true;
                movimentacao.ValorPrecoMedioAquisicao = value; 
            }
        }

        ///<summary>
        ///Quantidade física de ações alienadas na movimentação.
        ///</summary>
        public long QuantidadeFisicaAlienacao
        {
            get { return movimentacao.QuantidadeFisicaAlienacao; }
            set 
            {
                if (IndicarAlteracao(movimentacao.QuantidadeFisicaAlienacao, value)) _houveAlteracao = true;
                movimentacao.QuantidadeFisicaAlienacao = value; 
            }
        }

        ///<summary>
        ///Preço medio das ações alienadas na movimentação
        ///</summary>
        public decimal ValorPrecoMedioAlienacao
        {
            get { return movimentacao.ValorPrecoMedioAlienacao; }
            set 
            {
                if (IndicarAlteracao(movimentacao.ValorPrecoMedioAlienacao, value)) _houveAlteracao = true;
                movimentacao.ValorPrecoMedioAlienacao = value; 
            }
        }

        ///<summary>
        ///Quantidade física de valores mobiliários canceladas na movimentaçãoo.
        ///</summary>
        public long QuantidadeFisicaCancelamento
        {
            get { return movimentacao.QuantidadeFisicaCancelamento; }
            set 
            {
                if (IndicarAlteracao(movimentacao.QuantidadeFisicaCancelamento, value)) _houveAlteracao = true;
                movimentacao.QuantidadeFisicaCancelamento = value; 
            }
        }

        ///<summary>
        ///Quantidade física de valores mobiliários no saldo final da movimentação.
        ///</summary>
        public long QuantidadeFisicaSaldoFinal
        {
            get { return movimentacao.QuantidadeFisicaSaldoFinal; }
            set 
            {
                if (IndicarAlteracao(movimentacao.QuantidadeFisicaSaldoFinal, value)) _houveAlteracao = true;
                movimentacao.QuantidadeFisicaSaldoFinal = value; 
            }
        }

        ///<summary>
        ///Percentual que esta pelo valor mobiliário de acordo com o numero de acoes do capital social subscrito no final do exercício social.
        ///</summary>
        public decimal PercentualvaloresMobiliarios
        {
            // Stored on the record as PercentualRelacao and copied unchanged into the holdings
            // row.
            get { return movimentacao.PercentualRelacao; }
            set 
            {
                if (IndicarAlteracao(movimentacao.PercentualRelacao, value)) _houveAlteracao = true;
                movimentacao.PercentualRelacao = value; 
            }
        }
        #endregion
        #endregion

        #region Funções
        #region Correcao

        /// <summary>
        /// Commits the current record to the list. Nothing is stored unless both the exercise
        /// number and the security code are nonzero, and a duplicate makes ValidarRegistroExistente
        /// throw ParametroInvalidoExcecao, leaving the list as it was. If nothing throws,
        /// _houveAlteracao is raised even when nothing was stored.
        /// </summary>
        public void AdicionarLista()
        {
            if (IsCamposPreenchidos_ExSocial())
                if (ValidarRegistroExistente())
                {
                    // CompareTo(-1) == 1 means _indiceLista is 0 or more. The list slot then holds
                    // the current record object itself, so later property sets also change that
                    // list row until AtribuirIndiceLista makes a new copy.
                    if (_indiceLista.CompareTo(-1) == 1)
                    {
                        _linhaSelecionada = _indiceLista;
                        listaMovimentacao[_indiceLista] = movimentacao;
                    }
                    else
                    {
                        // New rows go to the end and become the selected line; for example, with 2
                        // rows the new one gets index 2.
                        listaMovimentacao.Add(movimentacao);
                        _linhaSelecionada = (listaMovimentacao.Count - 1);
                    }
                }

            _houveAlteracao = true;
        }


        /// <summary>
        /// Row chosen by the last AtribuirIndiceLista or AdicionarLista, or -1 if none.
        /// </summary>
        public int RetornarIndice()
        {
            return _linhaSelecionada;
        }

        /// <summary>
        /// Computes the closing quantity as the opening quantity plus the acquired one, minus the
        /// sold and cancelled ones, and writes it to the current record. Example: 100 + 50 - (30 +
        /// 20) = 100.
        /// </summary>
        public long RetornarSaldoFinalQuantidade()
        {
            long saldoFinalQuantidade = movimentacao.QuantidadeFisicaSaldoInicial + movimentacao.QuantidadeFisicaAquisicao - (movimentacao.QuantidadeFisicaAlienacao + movimentacao.QuantidadeFisicaCancelamento);
            movimentacao.QuantidadeFisicaSaldoFinal = saldoFinalQuantidade;
            return saldoFinalQuantidade;
        }

        /// <summary>
        /// Selects which row the form edits. An index of 0 or more loads a copy of that list row,
        /// so edits stay off the list until AdicionarLista; any other value starts a blank record
        /// for _documento. An index past the end makes the list indexer throw
        /// ArgumentOutOfRangeException after _indiceLista has already been set.
        /// </summary>
        public void AtribuirIndiceLista(int indice)
        {
            _indiceLista = indice;

            if (indice.CompareTo(-1) == 1)
            {
                movimentacao = null;
                movimentacao = new MovimentacaoValoresMobiliariosMantidosTesouraria2016(listaMovimentacao[_indiceLista]);
            }
            else
            {
                movimentacao = new MovimentacaoValoresMobiliariosMantidosTesouraria2016(_documento);
            }

            _linhaSelecionada = _indiceLista;
        }

        /// <summary>
        /// Queues the row for deletion and takes it off the list; the database is changed only by
        /// Salvar. _indiceLista and _linhaSelecionada are not shifted, so they keep pointing at
        /// positions that now hold the following rows.
        /// </summary>
        public void Excluir(int indice)
        {
            listaMovimentacaoExclusao.Add(listaMovimentacao[indice]);

            listaMovimentacao.RemoveAt(indice);

            _houveAlteracao = true;
        }

        /// <summary>
        /// True when either average price is nonzero or at least one of the five quantities is
        /// nonzero; a record with all zeros counts as empty.
        /// </summary>
        private bool IsCamposPreenchidos()
        {
            bool camposNumericos = (movimentacao.ValorPrecoMedioAlienacao != (decimal)0.00 || movimentacao.ValorPrecoMedioAquisicao != (decimal)0.00);

            bool numericos;
            numericos = !(movimentacao.QuantidadeFisicaAlienacao == 0 && movimentacao.QuantidadeFisicaAquisicao == 0 && movimentacao.QuantidadeFisicaCancelamento == 0
                    && movimentacao.QuantidadeFisicaSaldoFinal == 0 && movimentacao.QuantidadeFisicaSaldoInicial == 0);

            return numericos || camposNumericos;
        }

        /// <summary>
        /// Precondition for AdicionarLista: an exercise and a security type must both be chosen,
        /// read here as nonzero codes.
        /// </summary>
        private bool IsCamposPreenchidos_ExSocial()
        {
            if (movimentacao.ExercicioSocial.NumeroSequencialExercicioSocial != 0 && movimentacao.CodigoValorMobiliario != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region "Listar"
        ///<summary>
        ///Lista os exercicios sociais
        ///</summary>
        public List<ExercicioSocial> ListarExercicioSocial()
        {
            // The cast needs ListarExercicios to return a List<ExercicioSocial> at run time,
            // otherwise it throws InvalidCastException; the business object is disposed before the
            // list is returned.
            List<ExercicioSocial> lista = new List<ExercicioSocial>();
            using (ExercicioSocialNegocios _bo = new ExercicioSocialNegocios(_documento))
            {
                lista = (List<ExercicioSocial>)_bo.ListarExercicios();
            }
            return lista;
        }

        public List<DetalheDominio> ListarValorMobiliario()
        {
            // Copies the participant-dependent list from ListaValorMobiliario into a new List.
            return new List<DetalheDominio>(ListaValorMobiliario());
        }

        /// <summary>
        /// Uses the domain version currently set for the document, read through
        /// RetornarDominioAtual, as both the domain version and the related version, filtered by
        /// codigoSelecionado. The version passes through ToString and Convert.ToInt16, so a value
        /// above 32767 throws OverflowException.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
	    {
            IList<DetalheDominio> listaDominios;
            DominioNegocios negocios = new DominioNegocios();

            short versaoAtual = Convert.ToInt16(negocios.RetornarDominioAtual(_documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            listaDominios = negocios.ListarDominios(Idioma.IdiomaConfigurado, versaoAtual, versaoAtual, tipoDominio, tipoDominioRecursivo, codigoSelecionado);

            return listaDominios;
        }

        public IList<DetalheDominio> ListaValorMobiliario()
        {
            FormularioReferenciaNegocios negocios = new FormularioReferenciaNegocios(_documento.NumeroSequencialDocumento);
            short codigoEmissor = 0;
            short tipoParticipante = 0;

            // Both codes are read from FormularioReferenciaNegocios for this document and narrowed
            // to short.
            codigoEmissor = Convert.ToInt16(negocios.RetornarCategoriaEmissor());
            tipoParticipante = Convert.ToInt16(negocios.RetornarTipoParticipante());

            List<DetalheDominio> dominios = new List<DetalheDominio>();

            // Which list of security types is offered depends on the participant type.
            // Securitisation companies and the other NORROVIO applicants only get options 19 and 20
            // from the issuer category list. Benefit plan sponsors get both the issuer category
            // list and the foreign group list. Any other type gets an empty list.
            if (tipoParticipante == (int)(TipoParticipante.ETPEmissor))
            {
                // For issuers, the issuer category list is filtered by the issuer's own category
                // code.
                dominios.AddRange(ListarDominios(TipoDominio.TipoDominioValorMobiliarioN2, TipoDominio.TipoDominioCategoriaEmissorLinhaTorvazo, codigoEmissor));
            }
            else if (tipoParticipante == (int)(TipoParticipante.ETPEmissorEstrangeiro))
            {
                // Foreign issuers, and EIE below, use the foreign group list, filtered by the
                // participant type code rather than by the issuer category.
                dominios.AddRange(ListarDominios(TipoDominio.TipoDominioValorMobiliarioN2, TipoDominio.TipoDominioGrupoEmissorEstrangeiro, tipoParticipante));
            }
            else if (tipoParticipante == (int)(TipoParticipante.ETPCompanhiaSecuritizacao))
            {

                List<DetalheDominio> dominiosEmissor = new List<DetalheDominio>();
                dominiosEmissor.AddRange(ListarDominios(TipoDominio.TipoDominioValorMobiliarioN2, TipoDominio.TipoDominioCategoriaEmissorLinhaTorvazo, codigoEmissor));

                foreach (DetalheDominio detalhe in dominiosEmissor)
                {
                    if (detalhe.Dominio.CodigoOpcao == 19 || detalhe.Dominio.CodigoOpcao == 20)
                    {
                        dominios.Add(detalhe);
                    }
                }
            }
            else if (tipoParticipante == (int)(TipoParticipante.ETPDemaisRequerentesNORROVIO))
            {
                // Same filter as the securitisation branch, applied to its own freshly loaded
                // list.
                List<DetalheDominio> dominiosDemaisRequerentes = new List<DetalheDominio>();
                dominiosDemaisRequerentes.AddRange(ListarDominios(TipoDominio.TipoDominioValorMobiliarioN2, TipoDominio.TipoDominioCategoriaEmissorLinhaTorvazo, codigoEmissor));

                foreach (DetalheDominio detalhe in dominiosDemaisRequerentes)
                {
                    if (detalhe.Dominio.CodigoOpcao == 19 || detalhe.Dominio.CodigoOpcao == 20)
                    {
                        dominios.Add(detalhe);
                    }
                }
            }
            else if (tipoParticipante == (int)(TipoParticipante.EIE))
            {
                dominios.AddRange(ListarDominios(TipoDominio.TipoDominioValorMobiliarioN2, TipoDominio.TipoDominioGrupoEmissorEstrangeiro, tipoParticipante));
            }

            else if (tipoParticipante == (int)(TipoParticipante.ETPInstituidorPlanoBeneficio))
            {
                // Both lists are appended in this order, issuer category first, with no removal of
                // repeated options.
                dominios.AddRange(ListarDominios(TipoDominio.TipoDominioValorMobiliarioN2, TipoDominio.TipoDominioCategoriaEmissorLinhaTorvazo, codigoEmissor));

                dominios.AddRange(ListarDominios(TipoDominio.TipoDominioValorMobiliarioN2, TipoDominio.TipoDominioGrupoEmissorEstrangeiro, tipoParticipante));
            }
            return dominios;
        }

        ///<summary>
        ///Lista tipos de especie de ação
        ///</summary>
        public List<DetalheDominio> ListarEspecieAcao()
        {
            // The 0 makes the four-argument overload reuse the domain version as the related
            // version; 1 is passed as the related option code.
            return ListarDominios(TipoDominio.TipoDominioEspecieAcao,TipoDominio.TipoDominioValorMobiliarioN2, 0, 1);
        }

        public List<DetalheDominio> ListarClasseAcaoPreferencial()
        {
            // Preferred classes related to the species domain, with 2 as the related option code
            // and the same version rule.
            return ListarDominios(TipoDominio.TipoDominioClasseAcaoPreferencial, TipoDominio.TipoDominioEspecieAcao, 0, 2);
        }

        public List<DetalheDominio> ListaFatorCotacao()
        {
            // All scale options with no related filter; Salvar and SalvarImportacao call this
            // before their loops.
            return ListarDominios(TipoDominio.TipoDominioEscalaAcao, TipoDominio.TipoDominioTodosDominios, 0, 0);
        }

        /// <summary>
        /// Reloads rows from the database only while no edit is pending, so a form that refreshes
        /// after an edit keeps the unsaved list. On reload, each row's exercise is replaced by the
        /// full record with the same sequence number from ListarExercicios; rows without a match
        /// keep what the data layer returned.
        /// </summary>
        public List<MovimentacaoValoresMobiliariosMantidosTesouraria2016> ListarMovimentacaoValoresMobiliarios()
        {
            ExercicioSocial exercicioRetorno;
            if (!_houveAlteracao)
            {
                listaMovimentacao = new List<MovimentacaoValoresMobiliariosMantidosTesouraria2016>();
                using (Dados.MovimentacaoValoresMobiliariosMantidosTesouraria2016Dados dados = new Dados.MovimentacaoValoresMobiliariosMantidosTesouraria2016Dados(this.Database, ASSINATURA_DADOS))
                {
                    listaMovimentacao.AddRange(dados.ListarDadosCompletos(_documento.NumeroSequencialDocumento));
                }
                List<ExercicioSocial> listaExerciciosSociais = new List<ExercicioSocial>(new ExercicioSocialNegocios(this._documento).ListarExercicios());

                for (int i = 0; i < listaMovimentacao.Count; i++)
                {
                    //recupera o id do exercicio
                    exercicioRetorno = listaExerciciosSociais.Find(d => d.NumeroSequencialExercicioSocial 
                                                         == listaMovimentacao[i].ExercicioSocial.NumeroSequencialExercicioSocial);
                    if (exercicioRetorno != null)
                    {
                        // Exercise 1 takes its dates from DataUltimaInformacaoContabilNegocios
                        // instead of the stored ones. The document number is parsed as an int, so
                        // a number above int.MaxValue throws OverflowException.
                        if (exercicioRetorno.NumeroSequencialExercicioSocial == 1)
                        {
                            DataUltimaInformacaoContabilNegocios data = new DataUltimaInformacaoContabilNegocios(int.Parse(_documento.NumeroSequencialDocumento.ToString()), 1);
                            exercicioRetorno.DataInicioExercicioSocial = data.RetornarDataInicio();
                            exercicioRetorno.DataFimExercicioSocial = data.RetornarDataFim();
                        }
                        // Rows with the same exercise number end up sharing one ExercicioSocial
                        // instance, so changing it on one row changes it on all of them.
                        listaMovimentacao[i].ExercicioSocial = exercicioRetorno;

                    }
                }
            }

            return listaMovimentacao;
        }

        /// <summary>
        /// Seleciona o número do NumeroIdentificacao pois foi necessario incluir um campo hidden para o GrupoQuadro, 
        /// Dados de Movimentação de Valores Mobiliarios Mantidos em Tesouraria, e o hidden continha o NumeroIdentificacaoValorMobiliarioMantidoTerouraria 
        /// o que ocasionava problema ao atualizar o NumeroIdentificacao com XXXs por nao pegar o numero sequencial e sim um valor fixo.
        /// </summary>
        /// <param name="numeroIdentificacaoValorMobiliarioMantidoTerouraria"></param>
        /// <param name="numeroSequencialDocumento"></param>
        /// <returns></returns>
        private int SelecionarNumeroIdentificacao(int numeroIdentificacaoValorMobiliarioMantidoTerouraria, long numeroSequencialDocumento)
        {
            using (Dados.MovimentacaoValoresMobiliariosMantidosTesouraria2016Dados dados = new Dados.MovimentacaoValoresMobiliariosMantidosTesouraria2016Dados(this.Database, ASSINATURA_DADOS))
            {
               return dados.SelecionarNumeroIdentificacao(numeroIdentificacaoValorMobiliarioMantidoTerouraria, numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Takes the version from the document's ControlesDominio when it has an entry for this
        /// domain, and otherwise from the latest version in VersaoDominioDados; the related version
        /// is 0 and no option filter is applied.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
        {
            int versao = 0;
            ControleDominio controle = null;
            controle = _documento.ControlesDominio.Find(cd => cd.CodigoDominio == (int)tipoDominio);

            if (controle == null)
            {
                VersaoDominio versaoDominio = new VersaoDominio();
                using (Dados.VersaoDominioDados dados = new Dados.VersaoDominioDados(this.Database, ASSINATURA_VERSAO_DOMINIO))
                {
                    versaoDominio = dados.SelecionarUltimaVersao(tipoDominio);
                }
                versao = versaoDominio.NumeroVersaoDominio;
            }
            else
            {
                versao = controle.NumeroVersaoDominio;
            }

            DominioNegocios negocios = new DominioNegocios();
            IList<DetalheDominio> dominios = negocios.ListarDominios(Idioma.IdiomaConfigurado, versao, 0, tipoDominio, TipoDominio.TipoDominioTodosDominios, 0);

            return dominios;
        }

        /// <summary>
        /// Uses the same version lookup as the one-argument overload. A versaoDominioRecursivo of 0
        /// means the domain's own version is also used for the related domain; for example, a
        /// version of 5 gives 5 for both.
        /// </summary>
        private List<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, int versaoDominioRecursivo, short opcaoDominioRecursivo)
        {
            int versao = 0;
            ControleDominio controle = null;
            controle = _documento.ControlesDominio.Find(cd => cd.CodigoDominio == (int)tipoDominio);

            if (controle == null)
            {
                VersaoDominio versaoDominio = new VersaoDominio();
                using (Dados.VersaoDominioDados dados = new Dados.VersaoDominioDados(this.Database, ASSINATURA_VERSAO_DOMINIO))
                {
                    versaoDominio = dados.SelecionarUltimaVersao(tipoDominio);
                }
                versao = versaoDominio.NumeroVersaoDominio;
            }
            else
            {
                versao = controle.NumeroVersaoDominio;
            }

            if (versaoDominioRecursivo == 0)
                versaoDominioRecursivo = versao;

            DominioNegocios negocios = new DominioNegocios();
            List<DetalheDominio> dominios = new List<DetalheDominio>(negocios.ListarDominios(Idioma.IdiomaConfigurado, versao, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominioRecursivo));

            return dominios;
        }

        /// <summary>
        /// Returns the text of the currency-scale option whose code equals the document's
        /// CodigoEscalaMoeda. That code must be among the options, since Find otherwise yields null
        /// and reading DescricaoOpcaoDominio then throws NullReferenceException.
        /// </summary>
        public string RecuperarEscalaMoeda()
        {
            List<DetalheDominio> listaDominios = new List<DetalheDominio>(ListarDominios(TipoDominio.TipoDominioEscalaMoeda));
            DetalheDominio dominio = listaDominios.Find(d => d.Dominio.CodigoOpcao == _documento.CodigoEscalaMoeda);

            return dominio.DescricaoOpcaoDominio;
        }

        /// <summary>
        /// Returns true only when no load is in progress, no change is pending yet and the values
        /// differ by Equals. Once _houveAlteracao is true, it returns false for every call, which
        /// matches its callers, because they only ever raise the flag.
        /// </summary>
        private bool IndicarAlteracao(object valorPersistido, object novoValor)
        {
            //se NÃO estiver em carregamento inicial && NÃO houver nenhuma alteração
            if (!_carregamentoInicial && !_houveAlteracao)
                if (!novoValor.Equals(valorPersistido))
                    return true; //signica que houve alteração

            return false; //não houve alteração
        }

        /// <summary>
        /// Excluir todos os movimentaçõss de valores mobiliarios de acordo com o numero sequencial do documento
        /// </summary>
        /// <param name="numeroSequencialRegistroNORROVIO"></param>
        public void ExcluirTodos(int numeroSequencialRegistroNORROVIO)
        {
            using (Torvazo.Formularios.Dados.MovimentacaoValoresMobiliariosMantidosTesouraria2016Dados dados = new Torvazo.Formularios.Dados.MovimentacaoValoresMobiliariosMantidosTesouraria2016Dados(this.Database, ASSINATURA_DADOS))
            {
                dados.ExcluirTodos(numeroSequencialRegistroNORROVIO);
            }
        }

        /// <summary>
        /// Remover todos movimentaçõss de valores mobiliarios de acordo com o numero sequencial do documento
        /// </summary>
        public void ExcluirTodos(long numeroSequencialDocumento)
        {
            using (Torvazo.Formularios.Dados.MovimentacaoValoresMobiliariosMantidosTesouraria2016Dados dados = new Torvazo.Formularios.Dados.MovimentacaoValoresMobiliariosMantidosTesouraria2016Dados(this.Database, ASSINATURA_DADOS))
            {
                dados.ExcluirTodos(numeroSequencialDocumento);
            }
        }



        /// <summary>
        /// Método que persiste uma movimentação de valores mobiliarios na base de dados
        /// </summary>
        public void Salvar()
        {
            // Deletions run first, movement rows before their holdings rows, and only then are the
            // remaining rows inserted or updated.
            Dados.MovimentacaoValoresMobiliariosMantidosTesouraria2016Dados _dados = new Dados.MovimentacaoValoresMobiliariosMantidosTesouraria2016Dados(this.Database, ASSINATURA_DADOS);
            Dados.ValorMobiliarioMantidoTesourariaDados _dadosValorMantidoTesouraria = new Dados.ValorMobiliarioMantidoTesourariaDados(this.Database, ASSINATURA);



            foreach (MovimentacaoValoresMobiliariosMantidosTesouraria2016 registro in listaMovimentacaoExclusao)
            {
                _dados.Excluir(registro);

            }

            // FormatarValoresMantidos is used here only to obtain the holdings id
            // (NumeroIdentificacao) and the document number for the delete.
            foreach (MovimentacaoValoresMobiliariosMantidosTesouraria2016 item in listaMovimentacaoExclusao)
            {
                ValorMobiliarioMantidoTesouraria item2 = new ValorMobiliarioMantidoTesouraria();
                item2 = FormatarValoresMantidos(item);
                _dadosValorMantidoTesouraria.Excluir(item2.NumValorMobiliarioMantido, item2.Documento.NumeroSequencialDocumento);
            }



            foreach (MovimentacaoValoresMobiliariosMantidosTesouraria2016 registro in listaMovimentacao)
            {
                List<DetalheDominio> fatorCotacao = new List<DetalheDominio>();
                fatorCotacao.AddRange(this.ListaFatorCotacao());

                // Looked up by the row's current holdings id, before any branch below changes that
                // id.
                ValorMobiliarioMantidoTesouraria itemExistente = _dadosValorMantidoTesouraria.Selecionar(registro.NumeroIdentificacao);

                // A movement id of 0 means the row was never stored, so it is inserted and takes
                // the generated id. A holdings row is created and linked only when none was found
                // for NumeroIdentificacao; otherwise the existing link stays.
                if (0.Equals(registro.NumeroIdentificacaoValorMobiliarioMantidoTerouraria))
                {
                    registro.NumeroIdentificacaoValorMobiliarioMantidoTerouraria = _dados.Inserir(registro).NumeroIdentificacaoValorMobiliarioMantidoTerouraria;

                    if (itemExistente == null)
                    {
                        registro.NumeroIdentificacao = _dadosValorMantidoTesouraria.Salvar(FormatarValoresMantidos(registro));
                        // Writes the new holdings id back onto the movement row; it needs both
                        // ids, so it runs after the insert and the holdings save.
                        _dados.AtualizarNumeroIdentificacao(registro);
                    }
                }
                else
                {
                    // Stored rows are updated; a missing holdings id is first looked up in the
                    // database by movement id and document.
                    _dados.Atualizar(registro);


                    if (registro.NumeroIdentificacao == 0)
                    {
                        registro.NumeroIdentificacao = _dados.SelecionarNumeroIdentificacao(registro.NumeroIdentificacaoValorMobiliarioMantidoTerouraria, _documento.NumeroSequencialDocumento);

                    }

                    // If the id is still 0 after the lookup, a holdings row is created and linked.
                    // Otherwise the holdings row is updated from this record, together with the
                    // row selected before the branch.
                    if (registro.NumeroIdentificacao == 0)
                    {
                        registro.NumeroIdentificacao = _dadosValorMantidoTesouraria.Salvar(FormatarValoresMantidos(registro));
                        _dados.AtualizarNumeroIdentificacao(registro);
                    }
                    else
                        _dadosValorMantidoTesouraria.Atualizar(FormatarValoresMantidos(registro), itemExistente);
                }
            }

            // Marks the document as pending through the base method, then clears the edit flag and
            // the deletion queue so that a second Salvar does not delete the same rows again.
            if (_documento != null)
            {
                AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
            }

            _houveAlteracao = false;
            listaMovimentacaoExclusao.Clear();
        }


        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // Counts the document's stored rows; the catch only rethrows, which keeps the original
            // stack trace.
            try
            {
                using (Torvazo.Formularios.Dados.MovimentacaoValoresMobiliariosMantidosTesouraria2016Dados dados = new Torvazo.Formularios.Dados.MovimentacaoValoresMobiliariosMantidosTesouraria2016Dados(this.Database, ASSINATURA_DADOS))
                {
                    return dados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Duplicate check against listaMovimentacao. Two rows match when class, exercise number,
        /// species, security code and description agree, with null and empty descriptions treated
        /// as equal. It throws ParametroInvalidoExcecao when exactly one match exists while no row
        /// is selected, or when the last match sits at a position other than _linhaSelecionada;
        /// otherwise it returns true, and it never returns false.
        /// </summary>
        private bool ValidarRegistroExistente()
        {
            MovimentacaoValoresMobiliariosMantidosTesouraria2016 registro;

            int contador = 0;
            int indice = -1;

            for (int i = 0; i < listaMovimentacao.Count; i++)
            {
                registro = listaMovimentacao[i];

                bool descricao = (string.IsNullOrEmpty(registro.DescricaoValorMobiliario) && string.IsNullOrEmpty(movimentacao.DescricaoValorMobiliario))
                                 || (registro.DescricaoValorMobiliario == movimentacao.DescricaoValorMobiliario);

                if (registro.CodigoClasseAcaoPreferencial.Equals(movimentacao.CodigoClasseAcaoPreferencial)
                    && registro.ExercicioSocial.NumeroSequencialExercicioSocial.Equals(movimentacao.ExercicioSocial.NumeroSequencialExercicioSocial)
                    && registro.CodigoEspecieAcao.Equals(movimentacao.CodigoEspecieAcao)
                    && registro.CodigoValorMobiliario.Equals(movimentacao.CodigoValorMobiliario)
                    && descricao
                    )
                {
                    contador++;
                    indice = i;
                }
            }

            // Examples with rows [A, B]: a new record equal to A, with -1 selected, gives a count
            // of 1 and throws. Editing row 1 to equal A finds the match at 0, not 1, and throws.
            // Saving row 1 unchanged matches only itself and passes.
            if ((contador == 1 && _linhaSelecionada == -1)
                || (indice != -1 && indice != _linhaSelecionada))
                throw new ParametroInvalidoExcecao("REGISTRO_DUPLICADO_NA_LISTA");

            return true;
        }

        public int RetornarCodigoValorMobiliario()
        {
            return movimentacao.CodigoValorMobiliario;
        }

        public int RetornarCodigoEspecieAcao()
        {
            return movimentacao.CodigoEspecieAcao;
        }


        #endregion
        #region XML

        public override void ExportarXml(string caminhoArquivo)
        {
            // Writes the whole list, unsaved edits included, to the fixed file name inside the
            // given folder, joined with a backslash.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            if (listaMovimentacao != null)
            {
                Serializador.SerializarXml<List<MovimentacaoValoresMobiliariosMantidosTesouraria2016>>(listaMovimentacao, caminhoArquivo);
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // Accepts either a folder or a path to an .xml file; parametros[0] must hold the
            // target document number, parsed as an int in the configured culture.
            string caminhoArquivoValoresMantidos = string.Empty;

            // Only a folder path gets the holdings file name; for a direct .xml path, the holdings
            // path stays empty.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivoValoresMantidos = caminhoArquivo + "\\" + NOME_ARQUIVO_XML2;

            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;



            long numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);
            try
            {
                // Any exception in this try, including a null result or a failure inside Salvar,
                // sends control to the older-format path below.
                listaMovimentacao = Serializador.DeserializarXml<List<MovimentacaoValoresMobiliariosMantidosTesouraria2016>>(caminhoArquivo);

                List<ValorMobiliarioMantidoTesouraria> listaValoresMobiliariosMantidosTesouraria = new List<ValorMobiliarioMantidoTesouraria>();


                if (listaMovimentacao != null)
                {
                    foreach (MovimentacaoValoresMobiliariosMantidosTesouraria2016 item in listaMovimentacao)
                    {
                        item.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                        // Clearing the movement id makes Salvar insert every imported row as new
                        // for this document.
                        item.NumeroIdentificacaoValorMobiliarioMantidoTerouraria = 0;
                        listaValoresMobiliariosMantidosTesouraria.Add(FormatarValoresMantidos(item));
                    }

                    // Writes through Salvar, which first deletes anything still queued in
                    // listaMovimentacaoExclusao.
                    Salvar();

                }
                else
                {
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception)
            {
                // If the current format cannot be read, the file is read again in the older
                // movement format together with its separate holdings file. Any failure here is
                // passed on to the caller.
                try
                {
                    List<MovimentacaoValoresMobiliariosMantidosTesouraria> listaMovimentacao;
                    listaMovimentacao = Serializador.DeserializarXml<List<MovimentacaoValoresMobiliariosMantidosTesouraria>>(caminhoArquivo);

                    // Assigns the field, not the local declared in the try block, so
                    // SalvarImportacao can read it.
                    listaValoresMobiliariosMantidosTesouraria = Serializador.DeserializarXml<List<ValorMobiliarioMantidoTesouraria>>(caminhoArquivoValoresMantidos);

                    if (listaMovimentacao != null)
                    {
                        this.listaMovimentacao = new List<MovimentacaoValoresMobiliariosMantidosTesouraria2016>();

                        foreach (MovimentacaoValoresMobiliariosMantidosTesouraria itemAntigo in listaMovimentacao)
                        {
                            MovimentacaoValoresMobiliariosMantidosTesouraria2016 item = new MovimentacaoValoresMobiliariosMantidosTesouraria2016();
                            itemAntigo.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                            itemAntigo.NumeroIdentificacaoValorMobiliarioMantidoTerouraria = 0;
                            // The document number and the zero id are set on the old row first,
                            // and the conversion carries them over, sharing the same
                            // FormularioReferencia reference.
                            item = FormatarValoresMobiliarios(itemAntigo);
                            this.listaMovimentacao.Add(item);
                        }

                        foreach (ValorMobiliarioMantidoTesouraria CV in listaValoresMobiliariosMantidosTesouraria)
                        {
                            CV.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                        }
                        SalvarImportacao();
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
            }



            // Returns null whenever no exception is thrown; the imported rows end up in the
            // database and in the lists.
            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // Deletes the document's existing movement rows first, then imports with the document
            // number as the only parameter.
            new Dados.MovimentacaoValoresMobiliariosMantidosTesouraria2016Dados(Database, ASSINATURA_DADOS).Excluir(numeroSequencialDocto);
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        #endregion
        #region VerificarErro

        /// <summary>
        /// Builds the validation list for the form. An empty list yields one obligatoriness error,
        /// and each row then gets a price check and a duplicate check, each of which can add its
        /// own error. The loop points movimentacao at each row in turn and leaves it on the last
        /// row's list object, while _linhaSelecionada is restored at the end.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> ListaErros = new List<Validador>();
            List<IdentificacaoRegistroErro> registroNomeObjeto = null;
            string codigoGrupoQuadro = string.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios negocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // Group code of the form; the field codes below are appended to it, for example the
            // group code followed by 3_8.
            codigoGrupoQuadro = negocios.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioMovimentacaoValoresMobiliariosMantidosTesouraria2016");

            // Cria uma instância de negócios do grupo quadro campo
            GrupoQuadroCampoNegocios negociosGQC = new GrupoQuadroCampoNegocios(codigoGrupoQuadro, _documento.NumeroSequencialDocumento);


            try
            {
                // Thrown and caught at once, so the message becomes a Validador like the other
                // errors.
                if (listaMovimentacao.Count == 0)
                {
                    throw new ValorInvalidoExcecao("VALOR_MOBILIARIO_NENHUM_CADASTRADO");
                }
            }
            catch (Exception Excecao)
            {
                ListaErros.Add(new Validador(Excecao.Message, negociosGQC.RetornaExcecao(codigoGrupoQuadro, TipoVerificacaoErro.Obrigatoriedade),
                                             "ValorMobiliarioMantidoTesouraria", "2_19_5"));//CodigoPai_CodigoFilho	
            }


            int linhaSelecionadaAnterior = _linhaSelecionada;
            foreach (MovimentacaoValoresMobiliariosMantidosTesouraria2016 itemLista in listaMovimentacao)
            {
                this.movimentacao = itemLista;

                registroNomeObjeto = new List<IdentificacaoRegistroErro>();

                try
                {
                    // Both identifiers go into registroNomeObjeto, so an error from the second
                    // check carries both of them.
                    registroNomeObjeto.Add(new IdentificacaoRegistroErro(codigoGrupoQuadro + "3_8", this.movimentacao.ValorPrecoMedioSaldoFinal.ToString())); //CodigoPai_CodigoFilho	
                }
                catch (Exception Excecao)
                {
                    // A zero closing average price is reported as an improper-information error,
                    // and any other value as an obligatoriness error.
                    if (movimentacao.ValorPrecoMedioSaldoFinal == 0.00m)
                        ListaErros.Add(new Validador(Excecao.Message, negociosGQC.RetornaExcecao(codigoGrupoQuadro + "3_8", TipoVerificacaoErro.InformacoesIndevidas),
                                             "Movimentacao de Valores Mobiliarios Mantidos em Tesouraria", codigoGrupoQuadro + "3_8", registroNomeObjeto));
                    else
                        ListaErros.Add(new Validador(Excecao.Message, negociosGQC.RetornaExcecao(codigoGrupoQuadro + "3_8", TipoVerificacaoErro.Obrigatoriedade),
                                             "Movimentacao de Valores Mobiliarios Mantidos em Tesouraria", codigoGrupoQuadro + "3_8", registroNomeObjeto));
                }


                try
                {
                    registroNomeObjeto.Add(new IdentificacaoRegistroErro(codigoGrupoQuadro + "2_4", this.movimentacao.DescricaoValorMobiliario)); //CodigoPai_CodigoFilho	
                    // Checks the row against the whole list for duplicates. The row itself is
                    // treated as selected, so only a match with another row is flagged.
                    _linhaSelecionada = listaMovimentacao.IndexOf(itemLista);
                    ValidarRegistroExistente();
                }
                catch (Exception Excecao)
                {
                    // An empty description is reported as improper information, and otherwise as
                    // obligatoriness, both carrying the duplicate message.
                    if (String.IsNullOrEmpty(movimentacao.DescricaoValorMobiliario))
                        ListaErros.Add(new Validador(Excecao.Message, negociosGQC.RetornaExcecao(codigoGrupoQuadro + "2_4", TipoVerificacaoErro.InformacoesIndevidas),
                                         "Movimentacao de Valores Mobiliarios Mantidos em Tesouraria", codigoGrupoQuadro + "2_4", registroNomeObjeto));//CodigoPai_CodigoFilho	

                    else
                        ListaErros.Add(new Validador(Excecao.Message, negociosGQC.RetornaExcecao(codigoGrupoQuadro + "2_4", TipoVerificacaoErro.Obrigatoriedade),
                                         "Movimentacao de Valores Mobiliarios Mantidos em Tesouraria", codigoGrupoQuadro + "2_4", registroNomeObjeto));//CodigoPai_CodigoFilho	

                }
            }

            _linhaSelecionada = linhaSelecionadaAnterior;
            return ListaErros;
        }

        /// <summary>
        /// Converts to the older movement type. CodigoEscalaAcao, PercentualRelacao and
        /// NumeroIdentificacao are not copied, and ExercicioSocial and FormularioReferencia are
        /// shared rather than cloned.
        /// </summary>
        public MovimentacaoValoresMobiliariosMantidosTesouraria FormatarValoresMobiliarios(MovimentacaoValoresMobiliariosMantidosTesouraria2016 itemAnterior)
        {
            MovimentacaoValoresMobiliariosMantidosTesouraria item = new MovimentacaoValoresMobiliariosMantidosTesouraria();

            item.CodigoClasseAcaoPreferencial = itemAnterior.CodigoClasseAcaoPreferencial;
            item.CodigoEspecieAcao = itemAnterior.CodigoEspecieAcao;
            item.CodigoValorMobiliario = itemAnterior.CodigoValorMobiliario;
            item.DescricaoValorMobiliario = itemAnterior.DescricaoValorMobiliario;
            item.ExercicioSocial = itemAnterior.ExercicioSocial;
            item.FormularioReferencia = itemAnterior.FormularioReferencia;
            item.NumeroIdentificacaoValorMobiliarioMantidoTerouraria = itemAnterior.NumeroIdentificacaoValorMobiliarioMantidoTerouraria;
            item.QuantidadeFisicaAlienacao = itemAnterior.QuantidadeFisicaAlienacao;
            item.QuantidadeFisicaAquisicao = itemAnterior.QuantidadeFisicaAquisicao;
            item.QuantidadeFisicaCancelamento = itemAnterior.QuantidadeFisicaCancelamento;
            item.QuantidadeFisicaSaldoFinal = itemAnterior.QuantidadeFisicaSaldoFinal;
            item.QuantidadeFisicaSaldoInicial = itemAnterior.QuantidadeFisicaSaldoInicial;
            item.ValorPrecoMedioAlienacao = itemAnterior.ValorPrecoMedioAlienacao;
            item.ValorPrecoMedioAquisicao = itemAnterior.ValorPrecoMedioAquisicao;

            return item;
        }

        /// <summary>
        /// Reverse conversion used by the older-format import; the fields not listed keep whatever
        /// the new instance starts with, and the same two references are shared.
        /// </summary>
        public MovimentacaoValoresMobiliariosMantidosTesouraria2016 FormatarValoresMobiliarios(MovimentacaoValoresMobiliariosMantidosTesouraria itemAnterior)
        {
            MovimentacaoValoresMobiliariosMantidosTesouraria2016 item = new MovimentacaoValoresMobiliariosMantidosTesouraria2016();

            item.CodigoClasseAcaoPreferencial = itemAnterior.CodigoClasseAcaoPreferencial;
            item.CodigoEspecieAcao = itemAnterior.CodigoEspecieAcao;
            item.CodigoValorMobiliario = itemAnterior.CodigoValorMobiliario;
            item.DescricaoValorMobiliario = itemAnterior.DescricaoValorMobiliario;
            item.ExercicioSocial = itemAnterior.ExercicioSocial;
            item.FormularioReferencia = itemAnterior.FormularioReferencia;
            item.NumeroIdentificacaoValorMobiliarioMantidoTerouraria = itemAnterior.NumeroIdentificacaoValorMobiliarioMantidoTerouraria;
            item.QuantidadeFisicaAlienacao = itemAnterior.QuantidadeFisicaAlienacao;
            item.QuantidadeFisicaAquisicao = itemAnterior.QuantidadeFisicaAquisicao;
            item.QuantidadeFisicaCancelamento = itemAnterior.QuantidadeFisicaCancelamento;
            item.QuantidadeFisicaSaldoFinal = itemAnterior.QuantidadeFisicaSaldoFinal;
            item.QuantidadeFisicaSaldoInicial = itemAnterior.QuantidadeFisicaSaldoInicial;
            item.ValorPrecoMedioAlienacao = itemAnterior.ValorPrecoMedioAlienacao;
            item.ValorPrecoMedioAquisicao = itemAnterior.ValorPrecoMedioAquisicao;

            return item;
        }

        /// <summary>
        /// Builds the holdings row for a movement row: quantity and price come from the acquisition
        /// fields, the date from the exercise end, and the id from NumeroIdentificacao. A scale
        /// code of 0 becomes 1, while 3 stays 3.
        /// </summary>
        public ValorMobiliarioMantidoTesouraria FormatarValoresMantidos(MovimentacaoValoresMobiliariosMantidosTesouraria2016 itemAnterior)
        {
            ValorMobiliarioMantidoTesouraria item = new ValorMobiliarioMantidoTesouraria();
            item.CodAcaoPreferencial = itemAnterior.CodigoClasseAcaoPreferencial;
            item.CodEspecieAcao = itemAnterior.CodigoEspecieAcao;
            item.CodEscalaCotacao = itemAnterior.CodigoEscalaAcao == 0 ? 1 : itemAnterior.CodigoEscalaAcao;
            item.CodValorMobiliario = itemAnterior.CodigoValorMobiliario;
            item.DescricaoAcao = itemAnterior.DescricaoValorMobiliario;
            item.DataAquisicaoMantido = itemAnterior.ExercicioSocial.DataFimExercicioSocial;
            item.Documento = itemAnterior.FormularioReferencia.Documento;
            item.NumValorMobiliarioMantido = itemAnterior.NumeroIdentificacao;
            item.PercentualRelacao = itemAnterior.PercentualRelacao;
            item.QuantidadeValorMantido = itemAnterior.QuantidadeFisicaAquisicao;
            item.ValorPrecoMedioMantido = itemAnterior.ValorPrecoMedioAquisicao;
            item.DataAquisicaoMantido = itemAnterior.ExercicioSocial.DataFimExercicioSocial;
            return item;
        }

        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            // Runs for the new document before ExisteExecicioSocial3 and ExisteExecicioSocial4 are
            // read in the branch below.
            this.VerificarExercicioSocial(numeroSequencialDocumentoNovo);

            Dados.MovimentacaoValoresMobiliariosMantidosTesouraria2016Dados _dados = new Dados.MovimentacaoValoresMobiliariosMantidosTesouraria2016Dados(this.Database, ASSINATURA_DADOS);
            Dados.ValorMobiliarioMantidoTesourariaDados _dadosValorMantidoTesouraria = new Dados.ValorMobiliarioMantidoTesourariaDados(this.Database, ASSINATURA);
            // listaMovimentacao is replaced by the old document's rows, which the loops then
            // retarget to the new document.
            listaMovimentacao = _dados.ListarDadosCompletos(numeroSequencialDocumentoAntigo);

            // When VerificarNovaVersaoFRE holds, every row is copied as it is. Otherwise only rows
            // of exercise 2 or 3 are copied, each moved one exercise forward, and all other rows
            // are left out.
            if (VerificarNovaVersaoFRE(numeroSequencialDocumentoAntigo, numeroSequencialDocumentoNovo))
            {
                foreach (MovimentacaoValoresMobiliariosMantidosTesouraria2016 item in listaMovimentacao)
                {
                    item.ExercicioSocial.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    item.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    // The insert, the holdings save and the link update run in this order because
                    // the link needs both new ids.
                    item.NumeroIdentificacaoValorMobiliarioMantidoTerouraria = _dados.Inserir(item).NumeroIdentificacaoValorMobiliarioMantidoTerouraria;
                    item.NumeroIdentificacao = _dadosValorMantidoTesouraria.Salvar(FormatarValoresMantidos(item));
                    _dados.AtualizarNumeroIdentificacao(item);
                }
            }
            else
            {
                foreach (MovimentacaoValoresMobiliariosMantidosTesouraria2016 item in listaMovimentacao)
                {
                    //atualizar o exercício anterior para o do atual do ano de referência do FRE.
                    if (item.ExercicioSocial.NumeroSequencialExercicioSocial == 2 && this.ExisteExecicioSocial3)
                    {
                        // Exercise 2 becomes 3 when the third-exercise flag is set; because of the
                        // else if, a row moved here is not moved again to 4.
                        item.ExercicioSocial.NumeroSequencialExercicioSocial++;
                        item.ExercicioSocial.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        item.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        item.NumeroIdentificacaoValorMobiliarioMantidoTerouraria = _dados.Inserir(item).NumeroIdentificacaoValorMobiliarioMantidoTerouraria;
                        item.NumeroIdentificacao = _dadosValorMantidoTesouraria.Salvar(FormatarValoresMantidos(item));
                        _dados.AtualizarNumeroIdentificacao(item);
                    }

                    //atualizar o exercício anterior para o do atual do ano de referência do FRE.
                    else if (item.ExercicioSocial.NumeroSequencialExercicioSocial == 3 && this.ExisteExecicioSocial4)
                    {
                        // Exercise 3 becomes 4 when the fourth-exercise flag is set.
                        item.ExercicioSocial.NumeroSequencialExercicioSocial++;
                        item.ExercicioSocial.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        item.FormularioReferencia.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        item.NumeroIdentificacaoValorMobiliarioMantidoTerouraria = _dados.Inserir(item).NumeroIdentificacaoValorMobiliarioMantidoTerouraria;
                        item.NumeroIdentificacao = _dadosValorMantidoTesouraria.Salvar(FormatarValoresMantidos(item));
                        _dados.AtualizarNumeroIdentificacao(item);
                    }
                }
            }
        }

        /// <summary>
        /// Saves rows from the older-format import. Every row is inserted as new, with no update or
        /// delete, and listaMovimentacaoExclusao is left untouched.
        /// </summary>
        private void SalvarImportacao()
        {
            Dados.MovimentacaoValoresMobiliariosMantidosTesouraria2016Dados _dados = new Dados.MovimentacaoValoresMobiliariosMantidosTesouraria2016Dados(this.Database, ASSINATURA_DADOS);
            Dados.ValorMobiliarioMantidoTesourariaDados _dadosValorMantidoTesouraria = new Dados.ValorMobiliarioMantidoTesourariaDados(this.Database, ASSINATURA);

            List<DetalheDominio> fatorCotacao = new List<DetalheDominio>();
            fatorCotacao.AddRange(this.ListaFatorCotacao());

            foreach (MovimentacaoValoresMobiliariosMantidosTesouraria2016 registro in listaMovimentacao)
            {
                

                registro.NumeroIdentificacaoValorMobiliarioMantidoTerouraria = _dados.Inserir(registro).NumeroIdentificacaoValorMobiliarioMantidoTerouraria;
                // Links the row to the first holdings entry with the same acquisition average
                // price, description and acquisition quantity, and the break stops at that match.
                // A row with no match gets no holdings row. Example: price 10.5, quantity 200 and
                // description X link only to an entry where all three are equal.
                if (listaValoresMobiliariosMantidosTesouraria != null && listaValoresMobiliariosMantidosTesouraria.Count > 0)
                {
                    
                    for (int i = 0; i < listaValoresMobiliariosMantidosTesouraria.Count; i++)
                    {
                        if (registro.ValorPrecoMedioAquisicao == listaValoresMobiliariosMantidosTesouraria[i].ValorPrecoMedioMantido 
                            && registro.DescricaoValorMobiliario == listaValoresMobiliariosMantidosTesouraria[i].DescricaoAcao
                            && registro.QuantidadeFisicaAquisicao == listaValoresMobiliariosMantidosTesouraria[i].QuantidadeValorMantido)
                        {
                            registro.NumeroIdentificacao = _dadosValorMantidoTesouraria.Salvar(listaValoresMobiliariosMantidosTesouraria[i]);
                            _dados.AtualizarNumeroIdentificacao(registro);
                            break;
                        }
                    }
                }
            }

            if (_documento != null)
            {
                AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
            }

            // Clears the edit flag so that the next ListarMovimentacaoValoresMobiliarios call
            // rereads the saved rows.
            _houveAlteracao = false;
        }
        #endregion
        #endregion
    }
}
