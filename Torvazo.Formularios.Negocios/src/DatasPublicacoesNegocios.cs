/*
 * Keeps the publication dates of one document as a list of DatasPublicacoes entries, edited one at
 * a time through a current entry. A form picks a row with AtribuirLinhaSelecionada, or -1 for a
 * new entry, and fills the current entry through the Atribuir methods. It then checks for
 * duplicates with VerificaExistenciaRegistro before AdicionarNaLista or RemoverNaLista changes the
 * list. Salvar writes the whole list back through DatasPublicacoesDados, replacing every stored
 * row of the document. Publication type options come from the document's latest domain version,
 * and only the current entry goes to or comes from XML.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;


namespace Torvazo.Formularios.Negocios
{
    [Serializable]
    public class DatasPublicacoesNegocios : NegociosBase
    {
        #region Constantes

        /// <summary>
        /// Fixed file name appended to the directory given to ExportarXml and ImportarXml, after a
        /// backslash.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "DatasPublicacoes.xml";

        /// <summary>
        /// Constante utilizada para serialização para não exibir o erro quanto o serializador 
        /// tenta desserializar em uma classe diferente da que foi serializada
        /// </summary>
        private const string ASSINATURA = "B3797F6D-CFF5-4f06-ABE4-049D0FD53C9A";

        #endregion

        #region Atributos

        /// <summary>
        /// While true, AtribuirDataPublicacao stores the date without setting _houveAlteracao, so
        /// values loaded into the form are not counted as user changes.
        /// </summary>
        private bool _carregamentoInicial = false;

        /// <summary>
        /// Current entry that the Atribuir and Retornar methods read and write; after
        /// AtribuirLinhaSelecionada with a valid index it is the same object held in the list.
        /// </summary>
        private DatasPublicacoes _datasPublicacoes;
        /// <summary>
        /// Working set that Salvar persists; CarregarLista replaces it with the stored rows, and
        /// _linhaSelecionada indexes into it.
        /// </summary>
        private List<DatasPublicacoes> _datasPublicacoesList = new List<DatasPublicacoes>();
        /// <summary>
        /// Receives each entry removed by RemoverNaLista.
        /// </summary>
        private List<DatasPublicacoes> _datasPublicacoesExclusaoList = new List<DatasPublicacoes>();

        /// <summary>
        /// Set to true by AtribuirDataPublicacao when a new date differs from the stored one
        /// outside the initial load.
        /// </summary>
        private bool _houveAlteracao;


        /// <summary>
        /// Sequential number of the document every query, save and domain lookup is scoped to.
        /// </summary>
        private int _numeroSequencialDocumento;

        /// <summary>
        /// Lista contendo todos os dominios recuperados da consulta
        /// </summary>
        private IList<DetalheDominio> _dominios;

        /// <summary>
        /// Starts at 0, so until AtribuirLinhaSelecionada is called VerificaExistenciaRegistro
        /// skips list index 0.
        /// </summary>
        private int _linhaSelecionada;
        #endregion

        #region Propriedades
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
        }
        #endregion

        #region Construtor

        public DatasPublicacoesNegocios(int numeroSequencialDocumento)
        {
            // Builds an empty entry whose nested objects are not null, so the Retornar methods and
            // VerificaExistenciaRegistro can read their properties safely.
            _datasPublicacoes = new DatasPublicacoes();
            _datasPublicacoes.Documento = new Documento();
            _datasPublicacoes.DatasExerciciosSociais = new DatasExerciciosSociais();
            _datasPublicacoes.TipoPublicacao = new DetalheDominio();
            _datasPublicacoes.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
            _numeroSequencialDocumento = numeroSequencialDocumento;
        }

        public DatasPublicacoesNegocios(int numeroSequencialDocumento, int numeroExercicioSocial, int codigoPublicacao, DateTime dataPublicacao)
        {
            // Loads the stored entry matching the full key; the data object is disposed before any
            // fallback runs.
            using (DatasPublicacoesDados dbObj = new DatasPublicacoesDados(Database, ASSINATURA))
            {
                _datasPublicacoes = dbObj.Selecionar(numeroSequencialDocumento, numeroExercicioSocial, codigoPublicacao, dataPublicacao);
            }
            _numeroSequencialDocumento = numeroSequencialDocumento;
            // No stored row for that key: falls back to the same blank entry the first constructor
            // builds.
            if (_datasPublicacoes == null)
            {
                _datasPublicacoes = new DatasPublicacoes();
                _datasPublicacoes.Documento = new Documento();
                _datasPublicacoes.DatasExerciciosSociais = new DatasExerciciosSociais();
                _datasPublicacoes.TipoPublicacao = new DetalheDominio();
                _numeroSequencialDocumento = numeroSequencialDocumento;
                _datasPublicacoes.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
            }
        }
        #endregion

        #region Métodos

        public void AtribuirNumeroExercicioSocial(DatasExerciciosSociais datasExerciciosSociais)
        {
            // Every exception inside, including the CAMPO_OBRIGATORIO ones thrown here, is
            // replaced by a ValorInvalidoExcecao with VALOR_INVALIDO, so callers only ever see
            // that key.
            try
            {
                if (datasExerciciosSociais == null)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                // Zero or negative exercise numbers are rejected, and the current entry keeps its
                // previous exercise.
                if (!(datasExerciciosSociais.NumeroExercicioSocial > 0))
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                else
                {
                    _datasPublicacoes.DatasExerciciosSociais = datasExerciciosSociais;
                }
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        public void AtribuirCodigoTipoPublicacao(DetalheDominio codigoTipoPublicacao)
        {
            try
            {
                // A null argument or null Dominio raises a NullReferenceException here, which the
                // catch turns into VALOR_INVALIDO like a code of zero or less.
                if (!(codigoTipoPublicacao.Dominio.CodigoOpcao > 0))
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
                else
                {
                    _datasPublicacoes.TipoPublicacao = codigoTipoPublicacao;
                }
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        public void AtribuirDataPublicacao(string data)
        {

            // Slashes and spaces are removed before the emptiness test, so a blank masked value
            // such as "  /  /    " counts as empty and gives CAMPO_OBRIGATORIO.
            if (data.Replace("/", "").Trim() != "")
            {
                DateTime formato;

                try
                {
                    // Parsed with the configured culture, so the expected day and month order
                    // follows Idioma.Cultura.
                    formato = DateTime.Parse(data, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }

                if (!_carregamentoInicial)
                {
                    if (_datasPublicacoes.DataPublicacao != formato)
                    {
                        _houveAlteracao = true;
                    }
                }

                // The date is stored and the change flag set before the range checks, so a date
                // after the end of the exercise stays in the entry even though the call then
                // throws DATA_INVALIDA.
                _datasPublicacoes.DataPublicacao = formato;

                // Compares against the end date of the exercise already assigned, so
                // AtribuirNumeroExercicioSocial must run first for the check to use the right
                // exercise.
                if (formato > _datasPublicacoes.DatasExerciciosSociais.DtFimExercicio)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }

                if (formato == DateTime.MinValue)
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }

            }
            else
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

        }

        public DetalheDominio RetornarCodigoTipoPublicacao()
        {
            return _datasPublicacoes.TipoPublicacao;
        }

        public int RetornarNumeroExercicioSocial()
        {
            return _datasPublicacoes.DatasExerciciosSociais.NumeroExercicioSocial;
        }

        public DateTime RetornarDataPublicacao()
        {
            return _datasPublicacoes.DataPublicacao;
        }

        public void Salvar()
        {
            try
            {
                using (DatasPublicacoesDados nomeDados = new DatasPublicacoesDados(Database, ASSINATURA))
                {
                    // Deletes every stored row of the document first, so the list becomes the
                    // complete new set; an entry left out of the list is gone after saving.
                    nomeDados.ExcluirTodos(_numeroSequencialDocumento);

                    foreach (DatasPublicacoes item in _datasPublicacoesList)
                    {
                        nomeDados.Salvar(item);
                    }

                    // Once all rows are written, updates the document's pending status through the
                    // base class.
                    AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Queries the database directly by key within this document and does not touch the current
        /// entry or the list.
        /// </summary>
        public DatasPublicacoes Selecionar(int numeroExercicioSocial, int codPublicacao, DateTime dataPublicacao)
        {
            try
            {
                using (DatasPublicacoesDados nomeDados = new DatasPublicacoesDados(Database, ASSINATURA))
                {
                    return nomeDados.Selecionar(_numeroSequencialDocumento, numeroExercicioSocial, codPublicacao, dataPublicacao);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void CarregarLista()
        {
            // Replaces the list reference, so earlier row selections no longer point into it and
            // should be made again.
            _datasPublicacoesList = Listar();
        }

        public List<DatasPublicacoes> Listar()
        {
            try
            {
                using (DatasPublicacoesDados nomeDados = new DatasPublicacoesDados(Database, ASSINATURA))
                {
                    return nomeDados.Listar(_numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void AdicionarNaLista()
        {
            try
            {
                // An entry without a valid document number gets a new Documento carrying this
                // instance's number before it is added.
                if (_datasPublicacoes.Documento.NumeroSequencialDocumento <= 0)
                {
                    _datasPublicacoes.Documento = new Documento();
                    _datasPublicacoes.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
                }
                // Adds the current object by reference, not a copy; Atribuir calls made before the
                // next selection also change this list item.
                _datasPublicacoesList.Add(_datasPublicacoes);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void AtribuirLinhaSelecionada(int linhaSelecionada)
        {
            // A valid index makes the listed object current; an index at or past Count throws
            // ArgumentOutOfRangeException from the List indexer, and any negative value starts a
            // new entry.
            if (linhaSelecionada > -1)
            {
                _datasPublicacoes = _datasPublicacoesList[linhaSelecionada];
            }
            else
            {
                // This new entry gets empty Documento, DatasExerciciosSociais and TipoPublicacao,
                // like the ones built in the constructors.
                _datasPublicacoes = new DatasPublicacoes();
                _datasPublicacoes.Documento = new Documento();
                _datasPublicacoes.DatasExerciciosSociais = new DatasExerciciosSociais();
                _datasPublicacoes.TipoPublicacao = new DetalheDominio();
                _datasPublicacoes.Documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
            }
            _linhaSelecionada = linhaSelecionada;
        }

        public void RemoverNaLista()
        {
            try
            {
                // List.Remove drops the first item equal to the current entry and returns false
                // without throwing when none is found; the entry is added to the exclusion list
                // either way.
                _datasPublicacoesExclusaoList.Add(_datasPublicacoes);
                _datasPublicacoesList.Remove(_datasPublicacoes);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public DatasPublicacoes RetornarDatasPublicacoesPreenchida()
        {
            return _datasPublicacoes;
        }

        public bool VerificaExistenciaRegistro()
        {
            bool registroAtribuido = false;
            // Looks for another list item with the same date, exercise number and publication type
            // code as the current entry, skipping the selected row so an edited entry is not
            // matched against itself. With three items and row 1 selected, only indexes 0 and 2
            // are compared; with -1 every item is.
            for (int i = 0; i < _datasPublicacoesList.Count; i++)
            {
                if (i != _linhaSelecionada)
                {
                    if (_datasPublicacoes.DataPublicacao == _datasPublicacoesList[i].DataPublicacao && _datasPublicacoes.DatasExerciciosSociais.NumeroExercicioSocial == _datasPublicacoesList[i].DatasExerciciosSociais.NumeroExercicioSocial && _datasPublicacoes.TipoPublicacao.Dominio.CodigoOpcao == _datasPublicacoesList[i].TipoPublicacao.Dominio.CodigoOpcao)
                    {
                        registroAtribuido = true;
                        break;
                    }
                }
            }
            return registroAtribuido;
        }
        #endregion

        /// <summary>
        /// Método utilizado para listar os dominios do tipo TipoPublicacao
        /// </summary>
        /// <returns>IList<DetalheDominio></returns>
        public IList<DetalheDominio> ListarDominioTipoPublicacao()
        {
            // Options come from the latest domain version of this document, without recursive
            // domains.
            return ListarDominios(TipoDominio.TipoPublicacao);
        }

        /// <summary>
        /// Método utilizado para listar todos os dominios de um deteminado TipoDominio.
        /// Não existem recursos.
        /// </summary>
        /// <param name="tipoDominio">TipoDominio</param>
        /// <returns>IList<DetalheDominio></returns>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
        {
            return ListarDominios(tipoDominio, TipoDominio.NaoPossuiRecursivo, 0);
        }

        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
        {
            DominioNegocios _dominioNegocios = new DominioNegocios();
            // The latest version number goes through a string and Convert.ToInt16, which throws
            // OverflowException for values above 32767.
            short ultimaVersao = Convert.ToInt16(_dominioNegocios.RetornarDominioAtual(_numeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            // The same version is passed as both bounds, so only options of that version are
            // listed; the result is also kept in _dominios.
            _dominios = _dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, ultimaVersao, ultimaVersao, tipoDominio, tipoDominioRecursivo, codigoSelecionado);

            return _dominios;
        }

        /// <summary>
        /// Método que exporta os dados do formulário para arquivo XML
        /// </summary>
        /// <param name="caminhoArquivo">Diretorio a ser gravado o arquivo Xml</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            // Writes only the current entry, not the list; with no current entry no file is
            // written.
            if (_datasPublicacoes != null)
            {
                Serializador.SerializarXml<DatasPublicacoes>(_datasPublicacoes, caminhoArquivo);
            }
        }

        /// <summary>
        /// Método que importa os dados do arquivo Xml para o formulário 
        /// </summary>
        /// <param name="caminhoArquivo">Diretótio do arquivo Xml</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            DatasPublicacoes _DatasPublicacoesAux = null;
            try
            {
                // The deserialized object is used only for the null check below; the method
                // returns null and leaves this instance's state as it was.
                _DatasPublicacoesAux = Serializador.DeserializarXml<DatasPublicacoes>(caminhoArquivo);
            }
            catch (Exception)
            {
                throw;
            }

            if (_DatasPublicacoesAux == null) throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");

            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IList<Validador> VerificarErros()
        {
            // Returns a new empty list on each call, so this form reports no validation errors.
            return new List<Validador>();
        }
    }
}
