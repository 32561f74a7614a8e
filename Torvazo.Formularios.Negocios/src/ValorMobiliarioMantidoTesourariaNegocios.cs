/*
 * Holds the treasury-held security rows of one document in memory, lets a screen edit one working
 * row at a time, and persists the rows through ValorMobiliarioMantidoTesourariaDados. A
 * constructor loads the rows for a document number. AtribuirLinhaSelecionada copies a list row
 * into the working entity. The Atribuir methods validate its fields and raise HouveAlteracao, and
 * AtualizarLista or ExcluirItem push the row back into the list or into a pending-delete list.
 * Salvar() then applies the deletions, inserts or updates the remaining rows and reloads them.
 * VerificarErros runs each listed row back through the same setters to collect messages, and the
 * XML methods serialize the list or import rows into a document.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Excecoes;
using System.Resources;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Define uma classe de negócio para os documentos de arquivo XML
    /// </summary>
    [Serializable]
    public class ValorMobiliarioMantidoTesourariaNegocios : NegociosBase
    {
        #region CONSTANTES
        
        /// <summary>
        /// Passed to each ValorMobiliarioMantidoTesourariaDados created in this class; the other
        /// data classes used here receive their own literals instead.
        /// </summary>
        private const string ASSINATURA = "6EDB8234-D9D4-4c85-8116-04DB70412C39";
        /// <summary>
        /// Appended after a backslash to a folder path by ExportarXml, and by ImportarXml when the
        /// given path does not contain ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "ValorMobiliarioMantidoTesourariaNegocios.xml";

        #endregion

        #region PROPRIEDADES PÚBLICAS

        /// <summary>
        /// While true, the setters skip change tracking, and AtribuirCodValorMobiliario also skips
        /// its zero check; the other required-field checks still run.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }
        /// <summary>
        /// Set to true by a setter when a new value differs from the stored one outside initial
        /// loading; reset to false by Salvar() and Salvar(List), but not by Salvar(entity).
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }

        }
        #endregion

        #region VARIÁVEIS

        private bool _houveAlteracao = false;
        private bool _carregamentoInicial = false;
        /// <summary>
        /// Working row read and written by the Atribuir and Retornar methods. After
        /// AtribuirLinhaSelecionada it is a copy of a list row, but AtualizarLista() adds this very
        /// instance to the list, so the two stay shared until a different row is selected.
        /// </summary>
        private ValorMobiliarioMantidoTesouraria _valorMantido;
        private Documento _documento;
        /// <summary>
        /// Document number used by VerificarErros to reload the document and by Salvar() to update
        /// the document's pending state; it is zero after the parameterless constructor.
        /// </summary>
        private long _numeroSequencialDocumento;
        /// <summary>
        /// Index of the row being edited, where -1 means a new row. ExcluirItem removes the row at
        /// this index, and AtribuirLinhaSelecionada reloads the working row only when the index
        /// changes.
        /// </summary>
        private int _linhaSelecionada = -1;
        /// <summary>
        /// Rows the screen shows and edits. The constructors that receive a document or number fill
        /// it from the database, and Salvar() replaces it with a fresh reload.
        /// </summary>
        private List<ValorMobiliarioMantidoTesouraria> _valorList = new List<ValorMobiliarioMantidoTesouraria>();
        /// <summary>
        /// Rows removed through ExcluirItem; Salvar() deletes them from the database and then
        /// starts a new empty list.
        /// </summary>
        private List<ValorMobiliarioMantidoTesouraria> _valorExclusaoList = new List<ValorMobiliarioMantidoTesouraria>();
        #endregion

        #region CONSTRUTORES
        /// <summary>
        /// Loads the document's stored rows into the list. The long document number goes through
        /// Convert.ToInt32, so a number above Int32.MaxValue throws OverflowException before
        /// anything is listed.
        /// </summary>
        public ValorMobiliarioMantidoTesourariaNegocios(Documento documento)
        {
            _valorMantido = new ValorMobiliarioMantidoTesouraria();
            _valorMantido.Documento = documento;
            _documento = documento;
            _numeroSequencialDocumento = _documento.NumeroSequencialDocumento;
            _valorList.AddRange(Listar(Convert.ToInt32(documento.NumeroSequencialDocumento)));

        }
        /// <summary>
        /// Same as the document constructor, but lists through the overload that forwards onlyEnet
        /// to the data layer.
        /// </summary>
        public ValorMobiliarioMantidoTesourariaNegocios(Documento documento, bool onlyEnet)
        {
            _valorMantido = new ValorMobiliarioMantidoTesouraria();
            _valorMantido.Documento = documento;
            _documento = documento;
            _numeroSequencialDocumento = _documento.NumeroSequencialDocumento;
            _valorList.AddRange(Listar(Convert.ToInt32(documento.NumeroSequencialDocumento),onlyEnet));

        }
        /// <summary>
        /// Builds a Documento that carries only the given number, links the working row to it, and
        /// loads that document's rows.
        /// </summary>
        public ValorMobiliarioMantidoTesourariaNegocios(long _numero)
        {
            _valorMantido = new ValorMobiliarioMantidoTesouraria();
            _numeroSequencialDocumento = _numero;
            _documento = new Documento();
            _documento.NumeroSequencialDocumento = _numeroSequencialDocumento;
            _valorMantido.Documento = _documento;
            _valorList.AddRange(Listar(Convert.ToInt32(_documento.NumeroSequencialDocumento)));
            
        }
        /// <summary>
        /// Loads nothing: the list starts empty and the document number is zero until something
        /// else sets it.
        /// </summary>
        public ValorMobiliarioMantidoTesourariaNegocios()
        {
            _valorMantido = new ValorMobiliarioMantidoTesouraria();
            _numeroSequencialDocumento = 0;
            _documento = new Documento();
        }

        #endregion

        #region MÉTODOS

        /// <summary>
        /// Metodo para atualizar a lista quando a linha não foi selecionada
        /// </summary>
        public void AtualizarLista()
        {
            // Adds the working instance itself, not a copy, so later setter calls change the row
            // now in the list unless another row is selected first.
            _valorList.Add(_valorMantido);
        }

        /// <summary>
        /// Metodo para atualizar a lista quando a lista vai ser editada
        /// </summary>
        /// <param name="linhaSelecionada">linha da lista que vai ser editada</param>
        public void AtualizarLista(int linhaSelecionada)
        {
            // Records the index so that ExcluirItem can use it. An index inside the list replaces
            // that row with a copy of the working row; any larger index appends the working
            // instance. For example, with three rows, index 1 overwrites the second row and index
            // 3 appends a fourth.
            _linhaSelecionada = linhaSelecionada;
            if (linhaSelecionada < _valorList.Count)
            {
                _valorList[linhaSelecionada] = RetornarEntidade(_valorMantido);
            }
            else
            {
                _valorList.Add(_valorMantido);
            }
        }
        /// <summary>
        /// Relies on _linhaSelecionada having been set by AtribuirLinhaSelecionada or
        /// AtualizarLista(int). The working row queued here carries the NumValorMobiliarioMantido
        /// and Documento that Salvar() later uses to delete the stored record.
        /// </summary>
        public void ExcluirItem()
        {
            _valorExclusaoList.Add(_valorMantido);
            _valorList.RemoveAt(_linhaSelecionada);
        }

        /// <summary>
        /// Selecting the current index again does nothing, which keeps unsaved edits in the working
        /// row. A new index discards them. A non-negative index loads a copy of that list row, and
        /// -1 starts a blank row linked to the class's document.
        /// </summary>
        public void AtribuirLinhaSelecionada(int linhaSelecionada)
        {
            if (_linhaSelecionada != linhaSelecionada)
            {
                _valorMantido = new ValorMobiliarioMantidoTesouraria();
                _linhaSelecionada = linhaSelecionada;
                if (_linhaSelecionada > -1)
                {
                    _valorMantido = RetornarEntidade(_valorList[_linhaSelecionada]);
                }
                else
                {
                    _valorMantido.Documento = _documento;
                }
            }
        }

        /// <summary>
        /// Copies field by field into a new entity. Documento is not taken from the source but set
        /// to this class's _documento, so the copy always belongs to the document held here. A
        /// property added to the entity must also be added here, or it is lost whenever a row is
        /// selected or written back.
        /// </summary>
        public ValorMobiliarioMantidoTesouraria RetornarEntidade(ValorMobiliarioMantidoTesouraria entidade)
        {
            ValorMobiliarioMantidoTesouraria valorMantidoTesouraria = new ValorMobiliarioMantidoTesouraria();
            valorMantidoTesouraria.CodAcaoPreferencial = entidade.CodAcaoPreferencial;
            valorMantidoTesouraria.CodClasseAcao = entidade.CodClasseAcao;
            valorMantidoTesouraria.CodEscalaCotacao = entidade.CodEscalaCotacao;
            valorMantidoTesouraria.CodEspecieAcao = entidade.CodEspecieAcao;
            valorMantidoTesouraria.CodEspecieValorMobiliario = entidade.CodEspecieValorMobiliario;
            valorMantidoTesouraria.CodValorMobiliario = entidade.CodValorMobiliario;
            valorMantidoTesouraria.DataAquisicaoMantido = entidade.DataAquisicaoMantido;
            valorMantidoTesouraria.DescricaoAcao = entidade.DescricaoAcao;
            valorMantidoTesouraria.Documento = _documento;
            valorMantidoTesouraria.NumValorMobiliarioMantido = entidade.NumValorMobiliarioMantido;
            valorMantidoTesouraria.PercentualRelacao = entidade.PercentualRelacao;
            valorMantidoTesouraria.QuantidadeValorMantido = entidade.QuantidadeValorMantido;
            valorMantidoTesouraria.ValorPrecoMedioMantido = entidade.ValorPrecoMedioMantido;

            return valorMantidoTesouraria;

        }

        /// <summary>
        /// Atribui valor informado a propriedade Documento
        /// </summary>
        /// <param name="doc">Valor a ser atribuído</param>
        public void AtribuirDocumento(Documento doc)
        {
            // A null document is ignored. Otherwise only the working row's Documento changes; the
            // class's _documento field stays as it was.
            if (!object.Equals(doc, null))
                _valorMantido.Documento = doc;
        }
		/// <summary>
        /// Atribui valor informado a propriedade CodValorMobiliario
        /// </summary>
		/// <param name="codValorMobiliario">Valor a ser atribuído</param>
        public void AtribuirCodValorMobiliario(int codValorMobiliario)
        {
            // The value is stored before the zero check, so a zero code still reaches the entity
            // even when CAMPO_OBRIGATORIO is thrown.
            if (!_carregamentoInicial && RetornarCodValorMobiliario() != codValorMobiliario)
            {
                _houveAlteracao = true;
            }
            _valorMantido.CodValorMobiliario = codValorMobiliario;
            // During initial loading a zero code is accepted without an exception.
            if (!_carregamentoInicial &&  codValorMobiliario==0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }
		/// <summary>
        /// Atribui valor informado a propriedade CodEspecieValorMobiliario
        /// </summary>
		/// <param name="codEspecieValorMobiliario">Valor a ser atribuído</param>
        public void AtribuirCodEspecieValorMobiliario(int codEspecieValorMobiliario)
        {
            // Unlike AtribuirCodValorMobiliario, the zero check below runs even during initial
            // loading; only the change flag depends on CarregamentoInicial.
            if (!_carregamentoInicial)
            {
                if (RetornarCodEspecieValorMobiliario() != codEspecieValorMobiliario)
                {
                    _houveAlteracao = true;
                }
            }
            _valorMantido.CodEspecieValorMobiliario = codEspecieValorMobiliario;
            if (0.Equals(codEspecieValorMobiliario))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }
		/// <summary>
        /// Atribui valor informado a propriedade CodClasseAcao
        /// </summary>
		/// <param name="codClasseAcao">Valor a ser atribuído</param>
        public void AtribuirCodClasseAcao(int codClasseAcao)
        {
            if (!_carregamentoInicial)
            {
                if (RetornarCodClasseAcao() != codClasseAcao)
                {
                    _houveAlteracao = true;
                }
            }
            // The class code is also written into CodAcaoPreferencial, so
            // RetornarCodAcaoPreferencial returns the class code until AtribuirCodAcaoPreferencial
            // sets another value.
            _valorMantido.CodClasseAcao = codClasseAcao;
            _valorMantido.CodAcaoPreferencial = codClasseAcao;
        }
        /// <summary>
        /// Compares against the entity field directly and stores the code before checking it.
        /// </summary>
        public void AtribuirCodigoFatorCotacao(int codFatorCotacao)
        {
            if (!_carregamentoInicial)
            {
                if (_valorMantido.CodEscalaCotacao != codFatorCotacao)
                {
                    _houveAlteracao = true;
                }
            }
            _valorMantido.CodEscalaCotacao = codFatorCotacao;
            // A zero scale is rejected only when an average price above zero is already stored, so
            // the price must be set before the scale for this check to apply. With a stored price
            // of 12.5 and code 0 it throws; with a price of 0 and code 0 it passes.
            if (_valorMantido.ValorPrecoMedioMantido > decimal.Zero && _valorMantido.CodEscalaCotacao == 0)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

        }
		/// <summary>
        /// Atribui valor informado a propriedade DescricaoAcao
        /// </summary>
		/// <param name="descricao">Valor a ser atribuído</param>
        public void AtribuirDescricaoAcao(string descricao)
        {
            // The change check uses string equality, so going from null to an empty string counts
            // as a change.
            if (!_carregamentoInicial)
            {
                if (RetornarDescricaoAcao() != descricao)
                {
                    _houveAlteracao = true;
                }
            }
            _valorMantido.DescricaoAcao = descricao;
            // An empty or blank description is accepted only when the security code is 1. The code
            // must therefore be set before the description. A null description is treated as empty.
            if ((descricao ?? "").Trim() == "" && _valorMantido.CodValorMobiliario != 1)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }
		/// <summary>
        /// Atribui valor informado a propriedade CodEspecieAcao
        /// </summary>
		/// <param name="codEspecieAcao">Valor a ser atribuído</param>
        public void AtribuirCodEspecieAcao(int codEspecieAcao)
        {
            if (!_carregamentoInicial)
            {
                if (RetornarCodEspecieAcao() != codEspecieAcao)
                {
                    _houveAlteracao = true;
                }
            }
            _valorMantido.CodEspecieAcao = codEspecieAcao;
            // A zero species is required to be filled only when the species list for the current
            // security code has entries, so CodValorMobiliario must be set first. Each call
            // queries the domain data through ListaEspecieAcao; an empty list lets zero pass.
            if (this.ListaEspecieAcao(_valorMantido.CodValorMobiliario).Count > 0)
            {
                if (0.Equals(codEspecieAcao))
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                }
            }
        }
		/// <summary>
        /// Atribui valor informado a propriedade CodAcaoPreferencial
        /// </summary>
		/// <param name="codAcaoPreferencial">Valor a ser atribuído</param>
        public void AtribuirCodAcaoPreferencial(int codAcaoPreferencial)
        {
            if (!_carregamentoInicial)
            {
                if (RetornarCodAcaoPreferencial() != codAcaoPreferencial)
                {
                    _houveAlteracao = true;
                }
            }
            // The value is stored before the zero check, so a rejected zero still replaces the
            // previous code; the check runs even during initial loading.
            _valorMantido.CodAcaoPreferencial = codAcaoPreferencial;
            if (0.Equals(codAcaoPreferencial))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }
		/// <summary>
        /// Atribui valor informado a propriedade QuantidadeValorMantido
        /// </summary>
		/// <param name="quantidadeValorMantido">Valor a ser atribuído</param>
        public void AtribuirQuantidadeValorMantido(long quantidadeValorMantido)
        {
            if (!_carregamentoInicial)
            {
                if (_valorMantido.QuantidadeValorMantido != quantidadeValorMantido)
                {
                    _houveAlteracao = true;
                }
            }

            // Zero is stored and then rejected as a missing field, so the entity holds zero
            // afterwards.
            if (quantidadeValorMantido == 0)
            {
                _valorMantido.QuantidadeValorMantido = quantidadeValorMantido;
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
            // Counts the characters of the decimal text, minus sign included. A 19-digit quantity,
            // or an 18-digit negative one, is rejected here, and the entity keeps its previous
            // quantity because the assignment below is skipped.
            if (quantidadeValorMantido.ToString().Length > 18)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
            _valorMantido.QuantidadeValorMantido = quantidadeValorMantido;
        }
		/// <summary>
        /// Atribui valor informado a propriedade ValorPrecoMedioMantido
        /// </summary>
		/// <param name="valorPrecoMedioMantido">Valor a ser atribuído</param>
        public void AtribuirValorPrecoMedioMantido(string valorPrecoMedioMantido)
        {
            string literal = string.Empty;
            decimal valor = new decimal();
            string[] arrayDecimal = null;

            if (!_carregamentoInicial)
            {
                // The change check parses the raw text with decimal.Parse under the current
                // culture, before the dot replacement below; text that does not parse throws
                // FormatException here when initial loading is off.
                if (_valorMantido.ValorPrecoMedioMantido != decimal.Parse(valorPrecoMedioMantido))
                {
                    _houveAlteracao = true;
                }
            }
            // Dots become commas and the text is parsed with the current culture, since TryParse
            // gets no format provider. A failed parse leaves valor at zero, which is then reported
            // as invalid.
            valorPrecoMedioMantido = valorPrecoMedioMantido.Replace(".", ",");
            decimal.TryParse(valorPrecoMedioMantido, out valor);

            if (decimal.Zero.Equals(valor))
            {
                literal = "VALOR_PRECO_MEDIO_MANTIDO_INVALIDO";
            }
            else
            {
                // Measures the integer part by splitting the decimal's current-culture text on
                // commas. For example, 12345678901234567,5 has a 17-character integer part and is
                // rejected. When the culture does not use a comma, the whole text, decimals
                // included, counts as the first part.
                arrayDecimal = valor.ToString().Split(new char[] { ',' });
                if (arrayDecimal != null && arrayDecimal.Length > 0)
                {
                    if (arrayDecimal[0].Length > 16)
                    {
                        literal = "VALOR_PRECO_MEDIO_MANTIDO_INVALIDO";
                    }
                }
            }
            // A rejected price is reset to zero before the exception, so a failed set also clears
            // the previous value.
            if (!string.IsNullOrEmpty(literal))
            {
                _valorMantido.ValorPrecoMedioMantido = decimal.Zero;
                throw new ValorInvalidoExcecao(literal);
            }

            _valorMantido.ValorPrecoMedioMantido = valor;
        }
        /// <summary>
        /// Reloads the document by number through DocumentoNegocios and stores it in _documento,
        /// which RetornarEntidade and the domain lookups then use. The date is checked only when
        /// the document has a related document whose cadastral form is found.
        /// </summary>
        private void ValidarDtConstituicaoExercicioSocial(DateTime dt)
        {
            FormularioCadastralDados _formularioCadastralDados = new FormularioCadastralDados(Database, "E3BC677D-5911-4605-9B25-D00338E37E50");
            FormularioCadastral _formularioCadastral = new FormularioCadastral();
            DocumentoNegocios neg = new DocumentoNegocios();
            _documento = neg.Selecionar(_documento.NumeroSequencialDocumento);
            if (_documento.DocumentoRelacionado.HasValue)
            {
                // The nullable related number goes through ToString and back to Int64 to select
                // the cadastral form.
                _formularioCadastral = (_formularioCadastralDados.Selecionar(Convert.ToInt64((_documento.DocumentoRelacionado).ToString())));
                if (!Object.Equals(_formularioCadastral, null))
                {
                    // A date equal to or earlier than the company's constitution date is rejected;
                    // the day after it passes.
                    if (dt <= _formularioCadastral.DataConstituicaoEmpresa)
                    {
                        throw new ValorInvalidoExcecao("DATA_MENOR_DATA_CONSTITUICAO");
                    }
                    
                }
            }

        }
		/// <summary>
        /// Atribui valor informado a propriedade DataAquisicaoMantido
        /// </summary>
		/// <param name="dataAquisicaoMantido">Valor a ser atribuído</param>
        public void AtribuirDataAquisicaoMantido(string dataAquisicaoMantido)
        {
            // Slashes are removed before the emptiness test, so masked blank input such as "  /  /
            // " counts as empty and clears the date.
            if (dataAquisicaoMantido.Replace("/", "").Trim() != "")
            {
                DateTime dataMantido = new DateTime();
                try
                {
                    // Parses with Idioma.Cultura, and any parse failure is reported as
                    // DATA_INVALIDA.
                    dataMantido = DateTime.Parse(dataAquisicaoMantido, Idioma.Cultura);
                }
                catch (Exception)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
                if (!_carregamentoInicial)
                {
                    if (_valorMantido.DataAquisicaoMantido != dataMantido)
                    {
                        _houveAlteracao = true;
                    }
                }

                _valorMantido.DataAquisicaoMantido = dataMantido;

                // The constitution check runs only for a date other than DateTime.MinValue, and it
                // queries the database on each call.
                if (_valorMantido.DataAquisicaoMantido != DateTime.MinValue)
                {
                    ValidarDtConstituicaoExercicioSocial(_valorMantido.DataAquisicaoMantido);
                }
            }
            else
            {
                // Clearing counts as a change only when a date other than DateTime.MinValue was
                // stored before.
                if (!_carregamentoInicial)
                {
                    if (_valorMantido.DataAquisicaoMantido != DateTime.MinValue)
                    {
                        _houveAlteracao = true;
                    }
                }
                _valorMantido.DataAquisicaoMantido = DateTime.MinValue;
                
            }

            
        }
		/// <summary>
        /// Atribui valor informado a propriedade PercentualRelacao
        /// </summary>
		/// <param name="percentualRelacao">Valor a ser atribuído</param>
        public void AtribuirPercentualRelacao(string percentualRelacao)
        {
            string literal = string.Empty;
            decimal valor = new decimal();
            string[] arrayDecimal = null;

            if (!_carregamentoInicial)
            {
                // Compares the stored percentage's current-culture text with the input text, so
                // equal numbers written differently count as a change. A stored 5.00 formats with
                // two decimals, so input "5" sets the flag.
                if (RetornarPercentualRelacaoStr() != percentualRelacao)
                {
                    _houveAlteracao = true;
                }
            }
            // Null or empty input is reported as a missing field and clears the stored percentage.
            if (string.IsNullOrEmpty(percentualRelacao))
            {
                literal = "CAMPO_OBRIGATORIO";
            }
            else if (new decimal(100).CompareTo(decimal.Parse(percentualRelacao.Replace(".", ","))).Equals(-1))
            {
                literal = "VALOR_INVALIDO";
            }
            else
            {

                // A zero percentage, or text that TryParse cannot read, leaves valor at zero and
                // is rejected as invalid.
                percentualRelacao = percentualRelacao.Replace(".", ",");
                decimal.TryParse(percentualRelacao, out valor);

                decimal zero = new decimal();
                if (zero.Equals(valor))
                {
                    literal = "VALOR_INVALIDO";
                }
            }
            // On any rejection the percentage is reset to zero before the exception, so a failed
            // set clears the previous value.
            if (!string.IsNullOrEmpty(literal))
            {
                _valorMantido.PercentualRelacao = decimal.Zero;
                throw new ValorInvalidoExcecao(literal);
            }
            _valorMantido.PercentualRelacao = valor;
        }
		/// <summary>
        /// Retorna o valor informado na propriedade CodValorMobiliario
        /// </summary>
        /// <returns>Valor na propriedade</returns>
        public int RetornarCodValorMobiliario()
        {
           return _valorMantido.CodValorMobiliario;
        }
        /// <summary>
        /// Returns CodEscalaCotacao, the field that AtribuirCodigoFatorCotacao writes.
        /// </summary>
        public int RetornarCodigoFatorCotacao()
        {
            return _valorMantido.CodEscalaCotacao;
        }
		/// <summary>
        /// Retorna o valor informado na propriedade CodEspecieValorMobiliario
        /// </summary>
        /// <returns>Valor na propriedade</returns>
        public int RetornarCodEspecieValorMobiliario()
        {
            return _valorMantido.CodEspecieValorMobiliario;
        }
		/// <summary>
        /// Retorna o valor informado na propriedade CodEspecieAcao
        /// </summary>
        /// <returns>Valor na propriedade</returns>
        public int RetornarCodEspecieAcao()
        {
            return _valorMantido.CodEspecieAcao;
        }
		/// <summary>
        /// Retorna o valor informado na propriedade CodClasseAcao
        /// </summary>
        /// <returns>Valor na propriedade</returns>
        public int RetornarCodClasseAcao()
        {
            return _valorMantido.CodClasseAcao;
        }
        /// <summary>
        /// Returns the working instance itself, so changes the caller makes to it also change the
        /// row being edited, and the list row too when AtualizarLista() added it.
        /// </summary>
        public ValorMobiliarioMantidoTesouraria RetornarEntidadePreenchida()
        {
            return _valorMantido;
        }
		#region Método de Retorno de Propriedades STR     CONSULTAS DO FORMULÁRIO
		/// <summary>
        /// Retorna o valor informado na propriedade DescricaoAcao
        /// </summary>
		/// <returns>Valor na propriedade</returns>
        public string RetornarDescricaoAcao()
        {
           return _valorMantido.DescricaoAcao;
        }

        /// <summary>
        /// After AtribuirCodClasseAcao this holds the class code, because that setter writes the
        /// same value here.
        /// </summary>
        public int RetornarCodAcaoPreferencial()
        {
            return _valorMantido.CodAcaoPreferencial;
        }
		/// <summary>
        /// Retorna o valor informado na propriedade QuantidadeValorMantido
        /// </summary>
        /// <returns>Valor na propriedade</returns>
        public string RetornarQuantidadeValorMantidoStr()
        {
            // Formatted with the current culture.
            return _valorMantido.QuantidadeValorMantido.ToString();
        }
        /// <summary>
        /// Retorna o valor informado na propriedade ValorPrecoMedioMantido
        /// </summary>
        /// <returns>Valor na propriedade</returns>
        public string RetornarValorPrecoMedioMantidoStr()
        {
            // Formatted with the current culture; AtribuirValorPrecoMedioMantido then turns any
            // dots into commas before parsing.
            return _valorMantido.ValorPrecoMedioMantido.ToString();
        }
		/// <summary>
        /// Retorna o valor informado na propriedade DataAquisicaoMantido
        /// </summary>
        /// <returns>Valor na propriedade</returns>
        public string RetornarDataAquisicaoMantidoStr()
        {
            // Uses the universal sortable "u" pattern without any time-zone conversion; an unset
            // date returns the formatted DateTime.MinValue, not an empty string.
            return _valorMantido.DataAquisicaoMantido.ToString("u");
        }
		/// <summary>
        /// Retorna o valor informado na propriedade PercentualRelacao
        /// </summary>
        /// <returns>Valor na propriedade</returns>
        public string RetornarPercentualRelacaoStr()
        {
            // Current-culture text; AtribuirPercentualRelacao compares against it to decide
            // whether the value changed.
            return _valorMantido.PercentualRelacao.ToString();
        }

        #endregion
		#region Método de Retorno de Propriedades Decimal, Int e Inteiros    RECUPERA ENTIDADE

		/// <summary>
        /// Retorna o valor informado na propriedade QuantidadeValorMantido
        /// </summary>
        /// <returns>Valor na propriedade</returns>
        public long RetornarQuantidadeValorMantido()
        {
            return _valorMantido.QuantidadeValorMantido;
        }
		/// <summary>
        /// Retorna o valor informado na propriedade ValorPrecoMedioMantido
        /// </summary>
        /// <returns>Valor na propriedade</returns>
        public decimal RetornarValorPrecoMedioMantido()
        {
            return _valorMantido.ValorPrecoMedioMantido;
        }
        #endregion
		#region Método de Retorno de Propriedades DATETIME

		/// <summary>
        /// Retorna o valor informado na propriedade DataAquisicaoMantido
        /// </summary>
        /// <returns>Valor na propriedade</returns>
        public DateTime RetornarDataAquisicaoMantido()
        {
            return _valorMantido.DataAquisicaoMantido;
        }

        #endregion
		#region Método de Retorno de Propriedades BOOLEANAS

		/// <summary>
        /// Retorna o valor informado na propriedade PercentualRelacao
        /// </summary>
        /// <returns>Valor na propriedade</returns>
        public decimal RetornarPercentualRelacao()
        {
            return _valorMantido.PercentualRelacao;
        }

        #endregion
        

        #region DOMINIOS
        /// <summary>
        /// Lista todos os dominios de Especie de Valor Mobiliario
        /// </summary>
        /// <returns>Listagem de dominios</returns>
        public IList<DetalheDominio> ListarEspecieValorMobiliario()
        {
            // Asks the four-argument overload for the current species domain with recursive
            // version 0, no parent domain and option 0; ListaEspecieValorMobiliario makes the same
            // call.
            return ListarDominios
            (
                (short)0
                , TipoDominio.ESPECIE_DE_VALOR_MOBILIARIO
                , TipoDominio.NENHUM
                , (short)0
            );
        }

        #endregion

        /// <summary>
        /// Replaces the working row with a new entity built from the given one. Unlike
        /// RetornarEntidade, it keeps the source's Documento reference, and it leaves the list and
        /// the selection index untouched.
        /// </summary>
        public void CopiarEntidade(ValorMobiliarioMantidoTesouraria valorMantido)
        {
            _valorMantido = new ValorMobiliarioMantidoTesouraria
            (
                valorMantido.Documento
                , valorMantido.NumValorMobiliarioMantido
                , valorMantido.CodValorMobiliario
                , valorMantido.CodEspecieValorMobiliario
                , valorMantido.CodEspecieAcao
                , valorMantido.CodAcaoPreferencial
                , valorMantido.QuantidadeValorMantido
                , valorMantido.ValorPrecoMedioMantido
                , valorMantido.CodEscalaCotacao
                , valorMantido.DataAquisicaoMantido
                , valorMantido.PercentualRelacao
                , valorMantido.CodClasseAcao
                , valorMantido.DescricaoAcao
            );
        }

        #region [CRUD OPERATION]
       /// <summary>
        /// Salva a entidade
        /// </summary>
        /// <param name="valorMantido">Entidade a ser salva</param>
        public void Salvar(ValorMobiliarioMantidoTesouraria valorMantido)
        {
            // Inserts one entity and leaves the in-memory list and HouveAlteracao as they are;
            // exceptions from the data layer propagate unchanged.
            try
            {
                using (ValorMobiliarioMantidoTesourariaDados _valorMantidoTesourariaDados = new ValorMobiliarioMantidoTesourariaDados(Database, ASSINATURA))
                {
                    _valorMantidoTesourariaDados.Salvar(valorMantido);
                }
                // Reached only after the insert returns, and it uses the document number carried
                // by the saved entity.
                AtualizarPendenciaDocumento(true, false,valorMantido.Documento.NumeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Salva as entidades da lista e exclui as removidas
        /// </summary>
        public void Salvar()
        {
            // Persists the whole in-memory state in a fixed order: pending deletions first, then
            // insert or update for each listed row, then a reload from the database.
            try
            {
                using (ValorMobiliarioMantidoTesourariaDados _valorMantidoTesourariaDados = new ValorMobiliarioMantidoTesourariaDados(Database, ASSINATURA))
                {
                    ValorMobiliarioMantidoTesouraria _valorMobiliarioSelecionado = new ValorMobiliarioMantidoTesouraria();

                    foreach (ValorMobiliarioMantidoTesouraria valorMobiliario in _valorExclusaoList)
                    {
                        // Each removed row is deleted by its number together with its document
                        // number, which RetornarEntidade set to the class's document.
                        _valorMantidoTesourariaDados.Excluir(valorMobiliario.NumValorMobiliarioMantido,valorMobiliario.Documento.NumeroSequencialDocumento);
                    }
                    List<DetalheDominio> _listaFator = new List<DetalheDominio>();
                    _listaFator.AddRange(ListaFatorCotacao());

                    

                    foreach (ValorMobiliarioMantidoTesouraria valorMantido in _valorList)
                    {
                        // A row whose number is not found in the database is inserted; otherwise
                        // the freshly read record is passed to Atualizar as the previous version.
                        _valorMobiliarioSelecionado = _valorMantidoTesourariaDados.Selecionar(valorMantido.NumValorMobiliarioMantido);

                        if (Object.Equals(_valorMobiliarioSelecionado, null))
                        {
                            _valorMantidoTesourariaDados.Salvar(valorMantido);
                        }
                        else
                        {
                            _valorMantidoTesourariaDados.Atualizar(valorMantido, _valorMobiliarioSelecionado);
                        }
                    }
                    // Both lists are rebuilt and reloaded from the database, so later edits start
                    // from the stored rows. _linhaSelecionada is not reset, so the old index may
                    // now point to a different row.
                    _houveAlteracao = false;
                    _valorList = new List<ValorMobiliarioMantidoTesouraria>();
                    _valorExclusaoList = new List<ValorMobiliarioMantidoTesouraria>();
                 
                    _valorList.AddRange(Listar(Convert.ToInt32(_documento.NumeroSequencialDocumento)));
                }
                // Marks the document pending by the class's document number, not by the numbers
                // carried in the rows.
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Saves a list supplied by the caller instead of _valorList. Rows with number 0 are
        /// inserted, while rows with another number are updated only when they still exist in the
        /// database. This overload does not update the document's pending state.
        /// </summary>
        public void Salvar(List<ValorMobiliarioMantidoTesouraria> lstValorMantido)
        {
            ValorMobiliarioMantidoTesouraria _ValMobSelecionado = null;


            try
            {
                using (ValorMobiliarioMantidoTesourariaDados _valorMantidoDados = new ValorMobiliarioMantidoTesourariaDados(Database, ASSINATURA))
                {
                    // Runs first, so stored rows of _documento whose numbers are missing from the
                    // given list are deleted before any inserts or updates.
                    ExcluiNaoExistentes(lstValorMantido);
                   
                    foreach (ValorMobiliarioMantidoTesouraria _valorMantido in lstValorMantido)
                    {
                        if (_valorMantido.NumValorMobiliarioMantido == 0)
                        {
                            _valorMantidoDados.Salvar(_valorMantido);
                        }
                        else
                        {
                            _ValMobSelecionado = _valorMantidoDados.Selecionar(_valorMantido.NumValorMobiliarioMantido);
                            if (!Object.Equals(_ValMobSelecionado, null))
                            {
                                _valorMantidoDados.Atualizar(_valorMantido, _ValMobSelecionado);
                            }
                            _ValMobSelecionado = null;
                        }
                    }
                    this._houveAlteracao = false;



                }
            }

            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Atualiza o objeto ValorMobiliarioMantidoTesouraria
        /// </summary>
        /// <param name="valorMantido">Entidade</param>
        public void Atualizar(ValorMobiliarioMantidoTesouraria valorMantido, ValorMobiliarioMantidoTesouraria valorMantidoAnterior)
        {
            // The caller supplies the previous version that the data layer receives together with
            // the new values.
            try
            {
                using (ValorMobiliarioMantidoTesourariaDados _valorMantidoTesourariaDados = new ValorMobiliarioMantidoTesourariaDados(Database, ASSINATURA))
                {
                    _valorMantidoTesourariaDados.Atualizar(valorMantido,valorMantidoAnterior);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Seleciona a entidade através de seu identificador único
        /// </summary>
        /// <param name="numeroValorMantido">Identificador da entidade</param>
        /// <returns>Entidade pesquisada</returns>
        public ValorMobiliarioMantidoTesouraria Selecionar(int numeroValorMantido)
        {
            // The data object is disposed by the using block once the selected entity has been
            // returned.
            try
            {
                using (ValorMobiliarioMantidoTesourariaDados _valorMantidoTesourariaDados = new ValorMobiliarioMantidoTesourariaDados(Database, ASSINATURA))
                {
                    return _valorMantidoTesourariaDados.Selecionar(numeroValorMantido);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Lista entidade
        /// </summary>
        /// <returns>Lista de entidade</returns>
        public IList<ValorMobiliarioMantidoTesouraria> Listar(int _numeroSequencialDocumento)
        {
            // Returns whatever the data layer lists for the document number; the data object is
            // disposed after the result has been obtained.
            try
            {
                using (ValorMobiliarioMantidoTesourariaDados _valorMantidoTesourariaDados = new ValorMobiliarioMantidoTesourariaDados(Database, ASSINATURA))
                {
                    return _valorMantidoTesourariaDados.Listar(_numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Same as Listar, with onlyEnet forwarded to the data layer.
        /// </summary>
        public IList<ValorMobiliarioMantidoTesouraria> Listar(int _numeroSequencialDocumento, bool onlyEnet)
        {
            try
            {
                using (ValorMobiliarioMantidoTesourariaDados _valorMantidoTesourariaDados = new ValorMobiliarioMantidoTesourariaDados(Database, ASSINATURA))
                {
                    return _valorMantidoTesourariaDados.Listar(_numeroSequencialDocumento, onlyEnet);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so changes made by the caller are what
        /// Salvar() later persists.
        /// </summary>
        public IList<ValorMobiliarioMantidoTesouraria> RetornarLista()
        {
            try
            {
                
                return _valorList;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region Funcionalidades
        /// <summary>
        /// Copies the stored rows of one document into another. Each loaded row has its document
        /// number changed to the new one and is inserted through the data layer. The old number is
        /// cast to int, so it must fit in Int32, and neither the in-memory list nor the pending
        /// state is touched.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (ValorMobiliarioMantidoTesourariaDados _valorMantidoDados = new ValorMobiliarioMantidoTesourariaDados(Database, ASSINATURA))
            {

                List<ValorMobiliarioMantidoTesouraria> _listVal = new List<ValorMobiliarioMantidoTesouraria>();
                _listVal.AddRange(_valorMantidoDados.Listar((int)numeroSequencialDocumentoAntigo));
                foreach(ValorMobiliarioMantidoTesouraria val in _listVal)
                {
                    val.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    _valorMantidoDados.Salvar(val);
                }
            }

        }
        #endregion


        /// <summary>
        /// Método que localiza o número de registros associados a um documento
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
        /// <returns>Quantidade de registros associados ao documento</returns>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            // The count comes straight from the data layer for the given document number.
            try
            {
                using (ValorMobiliarioMantidoTesourariaDados _valorDados = new ValorMobiliarioMantidoTesourariaDados(Database, ASSINATURA))
                {
                    return _valorDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
        #region [IMPORTACAO A EXPORTACAO]

        /// <summary>
        /// Faz a serialização no caminho fornecido
        /// </summary>
        /// <param name="caminhoArquivo">Diretorio que será feita a serialização do objeto</param>
        public override void ExportarXml(string caminhoArquivo)
        {

            // caminhoArquivo is treated as a folder, and the fixed file name is appended to it
            // after a backslash.
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            if (!Object.Equals(_valorMantido, null))
            {
                // Serializes the whole in-memory list, not just the working row.
                Serializador.SerializarXml(_valorList, caminhoArquivo);
                

            }
        }

        /// <summary>
        /// Faz a deserealização no arquivo fornecido
        /// </summary>
        /// <param name="caminhoArquivo">Arquivo a ser deseralizado</param>
        /// <returns>Objeto</returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path containing ".xml" is used as a file and any other path as a folder; the test
            // is case-sensitive, so a name ending in ".XML" is treated as a folder.
            if(!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

            // The first extra parameter must be the target document number, parsed with
            // Idioma.Cultura; when no parameter is passed, indexing parametros throws, and a
            // number outside the Int32 range throws during parsing.
            int numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);

            // This local list hides the field of the same name, so importing leaves the in-memory
            // _valorList unchanged.
            List<ValorMobiliarioMantidoTesouraria> _valorList =null;

            try
            {
                _valorList = Serializador.DeserializarXml<List<ValorMobiliarioMantidoTesouraria>>(caminhoArquivo);
                if (!Object.Equals(_valorList, null))
                {
                    // Salva os Objetos em Banco e vai atualizando pela ordem de leitura do XML
                    foreach (ValorMobiliarioMantidoTesouraria _valorMantido in _valorList)
                    {
                        // Each imported row is moved to the target document, which needs a
                        // Documento object to be present in the XML for that row.
                        _valorMantido.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                        // A row stored without a quotation scale gets scale 1 before being saved.
                        if (_valorMantido.CodEscalaCotacao == 0)
                        {
                            _valorMantido.CodEscalaCotacao = 1;
                        }
                        // Salvar(entity) inserts the row and updates the document's pending state,
                        // once for each imported row.
                        this.Salvar(_valorMantido);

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
            // The method ends either with an exception or with this null.
            return null;
        }

        /// <summary>
        /// Deletes the document's stored rows first and then imports the file into the same
        /// document. The long number is boxed and parsed again by ImportarXml, so it must fit in
        /// Int32.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (ValorMobiliarioMantidoTesourariaDados valorDados = new ValorMobiliarioMantidoTesourariaDados(Database, ASSINATURA))
            {
                valorDados.Excluir(numeroSequencialDocto);
            }           

            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        /// <summary>
        /// Searches the security domain of _documento for the code and returns its description, or
        /// an empty string when none matches; the domain list is queried again on each call.
        /// </summary>
        private string RetornarValorMobiliario(int cod)
        {
            foreach (DetalheDominio _detalheDominio in ListarValorMobiliario(_documento))
            {
                if (cod == _detalheDominio.Dominio.CodigoOpcao)
                {
                    return _detalheDominio.DescricaoOpcaoDominio;
                }
            }
            return "";
        }
        /// <summary>
        /// Looks up the class description among the classes that belong to the given species, with
        /// an empty string when nothing matches.
        /// </summary>
        private string RetornarClasseAcao(int cod,int codEsp)
        {
            foreach(DetalheDominio _detalheDominio in ListaClasseAcaoPreferencial(codEsp))
            {
                if (cod == _detalheDominio.Dominio.CodigoOpcao)
                {
                    return _detalheDominio.DescricaoOpcaoDominio;
                }
            }
            return "";
        }
        /// <summary>
        /// Looks up the species description among the species that belong to the given security
        /// code, with an empty string when nothing matches.
        /// </summary>
        private string RetornarEspecieAcao(int cod, int codVlmo)
        {
            foreach (DetalheDominio _detalheDominio in ListaEspecieAcao(codVlmo))
            {
                if (cod == _detalheDominio.Dominio.CodigoOpcao)
                {
                    return _detalheDominio.DescricaoOpcaoDominio;
                }
            }
            return "";
        }

        #region Validar
        /// <summary>
        /// Builds a list of validation messages instead of throwing. It reports an empty list of
        /// rows, then runs the setters on each listed row and turns each exception into a Validador
        /// tied to a field code. Because the setters write into the working row, the working row
        /// holds the last row's values afterwards, and HouveAlteracao may be set when
        /// CarregamentoInicial is false.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            List<Validador> _listaValidador = new List<Validador>();

            string _codigoQuadro = string.Empty;


            ArvoreGrupoQuadroCampoSubCampoNegocios _arvoreGrupoQuadroCampoSubCampoNegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // This local document hides the field and is reloaded from _numeroSequencialDocumento
            // to find the form's panel code.
            Documento _documento = new Documento();
            DocumentoNegocios neg = new DocumentoNegocios();
            _documento = neg.Selecionar(_numeroSequencialDocumento);
            _codigoQuadro = _arvoreGrupoQuadroCampoSubCampoNegocios.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioValoresMobiliariosMantidosTesourariaNovo");
            GrupoQuadroCampoNegocios _grupoQuadraCampoNegocios = new GrupoQuadroCampoNegocios(_codigoQuadro, _numeroSequencialDocumento);
            try
            {
                // With no rows, a single message is added using the raw literal, not a translated
                // text, and tied to the panel code without a field suffix.
                if (_valorList.Count <= 0)
                {
                    throw new ValorInvalidoExcecao("VALOR_MOBILIARIO_NENHUM_CADASTRADO");
                }
                
            }
            catch (Exception ex)
            {
                _listaValidador.Add
                    (new Validador
                     (
                        ex.Message,
                        _grupoQuadraCampoNegocios.RetornaExcecao(_codigoQuadro, TipoVerificacaoErro.Obrigatorio),
                        "ValorMobiliarioMantidoTesouraria",
                        _codigoQuadro
                      )
                    );
            }
            int cont = 0;
            string dados;
            // The setter calls below write into the working row, and CodValorMobiliario goes
            // first, so the species and description checks see the current row's security code.
            foreach (ValorMobiliarioMantidoTesouraria val in _valorList)
            {
                cont++;
                dados = string.Empty;
                // Builds a summary of the row's filled fields to append to each message, with
                // domain codes turned into their descriptions.
                if (val.CodValorMobiliario != 0)
                {
                    dados += "Val. mob.: " + this.RetornarValorMobiliario(val.CodValorMobiliario) + " - ";
                }
                if (val.CodEspecieAcao != 0)
                {
                    dados += "Esp. ação: " + this.RetornarEspecieAcao(val.CodEspecieAcao,val.CodValorMobiliario) + " - ";
                }
                if (val.CodClasseAcao != 0)
                {
                    dados += "Classe ação: " + this.RetornarClasseAcao(val.CodClasseAcao ,val.CodEspecieAcao) + " - ";
                }
                if (!string.IsNullOrEmpty(val.DescricaoAcao))
                {
                    dados += "Desc. val. mob.: " + val.DescricaoAcao+ " - ";
                }
                if (val.DataAquisicaoMantido != DateTime.MinValue)
                {
                    dados += "Data aquis.: " + val.DataAquisicaoMantido.ToString("dd/MM/yyyy")+ " - ";
                }
                // Drops the trailing "- " and prefixes " - ". For example, "Val. mob.: X - "
                // becomes "Val. mob.: X " and then " - Val. mob.: X ".
                if (!string.IsNullOrEmpty(dados))
                {
                    dados = dados.Substring(0,dados.Length-2);
                    dados = " - " + dados;
                }

                #region CodValorMobiliario
                try
                {
                    // A setter's exception becomes a translated message followed by the row
                    // summary, tied to the panel code with a field suffix, here "2"; the blocks
                    // below do the same with their own suffixes.
                    this.AtribuirCodValorMobiliario(val.CodValorMobiliario);
                }
                catch (Exception ex)
                {
                    _listaValidador.Add
                        (new Validador
                         (
                            LiteralTraduzida(ex.Message).DescricaoLiteral + dados,
                            _grupoQuadraCampoNegocios.RetornaExcecao(_codigoQuadro + "2", TipoVerificacaoErro.Obrigatorio),
                            "ValorMobiliarioMantidoTesouraria",
                            _codigoQuadro+"2"
                          )
                        );
                }
                #endregion

                #region CodEspecieAcao
                try
                {
                    this.AtribuirCodEspecieAcao(val.CodEspecieAcao);
                }
                catch (Exception ex)
                {
                    _listaValidador.Add
                        (new Validador
                         (
                            LiteralTraduzida(ex.Message).DescricaoLiteral + dados,
                            _grupoQuadraCampoNegocios.RetornaExcecao(_codigoQuadro + "3", TipoVerificacaoErro.Obrigatorio),
                            "ValorMobiliarioMantidoTesouraria",
                            _codigoQuadro + "3"
                          )
                        );
                }
                #endregion

                #region CodClasseAcao
                try
                {
                    this.AtribuirCodClasseAcao(val.CodClasseAcao);
                }
                catch (Exception ex)
                {
                    _listaValidador.Add
                        (new Validador
                         (
                            LiteralTraduzida(ex.Message).DescricaoLiteral + dados,
                            _grupoQuadraCampoNegocios.RetornaExcecao(_codigoQuadro + "10", TipoVerificacaoErro.Obrigatorio),
                            "ValorMobiliarioMantidoTesouraria",
                            _codigoQuadro + "10"
                          )
                        );
                }
                #endregion

                #region DataAquisicaoMantido
                try
                {
                    // The date goes out as current-culture short text and is parsed back with
                    // Idioma.Cultura. If the two cultures order day and month differently, parsing
                    // can fail or give another date. An unset date parses back to
                    // DateTime.MinValue, so the constitution check is skipped.
                    this.AtribuirDataAquisicaoMantido(val.DataAquisicaoMantido.ToShortDateString());
                }
                catch (Exception ex)
                {
                    _listaValidador.Add
                        (new Validador
                         (
                            LiteralTraduzida(ex.Message).DescricaoLiteral + dados,
                            _grupoQuadraCampoNegocios.RetornaExcecao(_codigoQuadro + "7", TipoVerificacaoErro.Obrigatorio),
                            "ValorMobiliarioMantidoTesouraria",
                            _codigoQuadro + "7"
                          )
                        );
                }
                #endregion

                #region DescricaoAcao
                try
                {
                    this.AtribuirDescricaoAcao(val.DescricaoAcao);
                }
                catch (Exception ex)
                {
                    _listaValidador.Add
                        (new Validador
                         (
                            LiteralTraduzida(ex.Message).DescricaoLiteral + dados,
                            _grupoQuadraCampoNegocios.RetornaExcecao(_codigoQuadro + "4", TipoVerificacaoErro.Obrigatorio),
                            "ValorMobiliarioMantidoTesouraria",
                            _codigoQuadro + "4"
                          )
                        );
                }
                #endregion

                #region PercentualRelacao
                try
                {
                    // Passed as current-culture text; the setter turns dots into commas, rejects
                    // values above 100, and rejects zero.
                    this.AtribuirPercentualRelacao(val.PercentualRelacao.ToString());
                }
                catch (Exception ex)
                {
                    _listaValidador.Add
                        (new Validador
                         (
                            LiteralTraduzida(ex.Message).DescricaoLiteral + dados,
                            _grupoQuadraCampoNegocios.RetornaExcecao(_codigoQuadro + "8", TipoVerificacaoErro.Obrigatorio),
                            "ValorMobiliarioMantidoTesouraria",
                            _codigoQuadro + "8"
                          )
                        );
                }
                #endregion

                #region QuantidadeValorMantido
                try
                {
                    // A zero quantity or one whose text is longer than 18 characters produces a
                    // message here.
                    this.AtribuirQuantidadeValorMantido(val.QuantidadeValorMantido);
                }
                catch (Exception ex)
                {
                    _listaValidador.Add
                        (new Validador
                         (
                            LiteralTraduzida(ex.Message).DescricaoLiteral + dados,
                            _grupoQuadraCampoNegocios.RetornaExcecao(_codigoQuadro + "5", TipoVerificacaoErro.Obrigatorio),
                            "ValorMobiliarioMantidoTesouraria",
                            _codigoQuadro + "5"
                          )
                        );
                }
                #endregion

                #region ValorPrecoMedioMantido
                try
                {
                    // Passed as current-culture text. A zero price, or an integer part longer than
                    // 16 characters, produces a message.
                    this.AtribuirValorPrecoMedioMantido(val.ValorPrecoMedioMantido.ToString());
                }
                catch (Exception ex)
                {
                    _listaValidador.Add
                        (new Validador
                         (
                            LiteralTraduzida(ex.Message).DescricaoLiteral + dados,
                            _grupoQuadraCampoNegocios.RetornaExcecao(_codigoQuadro + "6", TipoVerificacaoErro.Obrigatorio),
                            "ValorMobiliarioMantidoTesouraria",
                            _codigoQuadro + "6"
                          )
                        );
                }
                #endregion

            }
            // Empty when the list has rows and each row passed all the setters.
            return _listaValidador;
        }
        #endregion
        /// <summary>
        /// responsável por listar os dominios
        /// </summary>
        /// <param name="tipoDominio">Tipo do domínio a ser listado</param>
        /// <param name="tipoDominioRecursivo">Tipo do domínio do qual a lista depende</param>
        /// <param name="codigoSelecionado">Código da opção informada para considerar somente registros dependentes na lista de saída (carregarRecursivo)</param>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short codigoSelecionado)
        {
            IList<DetalheDominio> _lista;

            DominioNegocios _dominioNegocios = new DominioNegocios();

            // Looks up the current version of the listed domain for this document and uses it for
            // both version arguments; the version goes through ToString and Int16, so values
            // outside the short range throw OverflowException.
            short codVersaoAtual = Convert.ToInt16(_dominioNegocios.RetornarDominioAtual(this._documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

            _lista = _dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, (int)codVersaoAtual, (int)codVersaoAtual, tipoDominio, tipoDominioRecursivo, codigoSelecionado);

            return _lista;
        }

        /// <summary>
        /// responsável por listar os dominios
        /// </summary>
        /// <param name="versaoDominioRecursivo">Versão do domínio recursivo</param>
        /// <param name="tipoDominio">Tipo do domínio a ser listado</param>
        /// <param name="tipoDominioRecursivo">Tipo do domínio do qual a lista depende</param>
        /// <param name="opcaoDominio">Código da opção informada para considerar somente registros dependentes na lista de saída (carregarRecursivo)</param>
        private List<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            // The listed domain uses its current version for this document, while the parent
            // domain uses the version passed in.
            DominioNegocios dominioNegocios = new DominioNegocios();

            //PESQUISA A VERSÃO ATUAL DO DOMINIO
            short _tipoDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(this._documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());
            IList<DetalheDominio> lstDetalheDominio = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, (int)_tipoDominio, (int)versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);

            // Casts the result to List, which requires the domain layer to return a
            // List<DetalheDominio> instance, or an InvalidCastException follows.
            return (List<DetalheDominio>)lstDetalheDominio;
        }

        /// <summary>
        /// Lista todos os dominios de Especie de Valor Mobiliario
        /// </summary>
        /// <returns>Listagem de dominios</returns>
        public IList<DetalheDominio> ListaEspecieValorMobiliario()
        {
            // Makes the same call as ListarEspecieValorMobiliario.
            return ListarDominios
            (
                 (short)0
                , TipoDominio.ESPECIE_DE_VALOR_MOBILIARIO
                , TipoDominio.NENHUM
                , (short)0
            );
        }

        /// <summary>
        /// Chooses which security options to offer from the company's participant type and issuer
        /// category. Without a company, or with a registry number of zero or less, both codes stay
        /// zero, and the result is empty unless one of the compared participant values is zero.
        /// </summary>
        public IList<DetalheDominio> ListarValorMobiliario(Documento documentoCarregar)
        {
            int codigoCategoriaEmissor = 0;
            int codigoTipoParticipanteCompanhia = 0;
            CompanhiaAberta companhiaAbertaCarregar = null;

            if (!Object.Equals(documentoCarregar.CompanhiaAberta, null) && documentoCarregar.CompanhiaAberta.NumeroSequencialRegistroNorrovio > 0)
            {
                // The selected company is used directly, so a registry number that returns no
                // company fails on the following lines.
                CompanhiaAbertaDados cmp = new CompanhiaAbertaDados(Database, "37FE3A2A-56CB-4b8c-B659-4B6C7BEEA1E4");
                companhiaAbertaCarregar = cmp.Selecionar(documentoCarregar.CompanhiaAberta.NumeroSequencialRegistroNorrovio);

                codigoCategoriaEmissor = companhiaAbertaCarregar.CodigoCategoriaEmissor;
                codigoTipoParticipanteCompanhia = companhiaAbertaCarregar.CodigoTipoParticipante;
            }
            List<DetalheDominio> lstDetalheDominio;
            List<DetalheDominio> lstDetalheDominioAtualizada;
            lstDetalheDominio = new List<DetalheDominio>();
            // Options depend on the issuer category here; the participant type itself is not
            // passed to the lookup.
            if (codigoTipoParticipanteCompanhia == (int)TipoParticipante.CompanhiaAbertaSemFundo)
            {
                lstDetalheDominio.AddRange
                     (ListarDominios
                    (
                        TipoDominio.TIPO_ESPECIE_ACAO_VALOR_MOBILIARIO
                        , TipoDominio.CATEGORIA_EMISSOR
                        , (short)codigoCategoriaEmissor
                    ));

            }
            else if (codigoTipoParticipanteCompanhia == (int)TipoParticipante.ParticipanteIntermediarioLiquidacao)
            {
                // Here the participant type code itself is passed as the parent option in the
                // quota domain.
                lstDetalheDominio.AddRange
                     (ListarDominios
                    (
                          TipoDominio.TIPO_ESPECIE_ACAO_VALOR_MOBILIARIO
                        , TipoDominio.QUOTA_VALOR_MOBILIARIO
                        , (short)codigoTipoParticipanteCompanhia
                    ));
            }
            else if(codigoTipoParticipanteCompanhia == (int)TipoParticipante.CompanhiaAbertaSinalizacaoFundoInvestmentAndMutual)
            {
                lstDetalheDominioAtualizada = new List<DetalheDominio>();
                lstDetalheDominioAtualizada.AddRange
                     (
                         ListarDominios
                         (
                            TipoDominio.TIPO_ESPECIE_ACAO_VALOR_MOBILIARIO
                            , TipoDominio.CATEGORIA_EMISSOR
                            , (short)codigoCategoriaEmissor
                         )
                     );

                foreach(DetalheDominio _detalheDominio in lstDetalheDominioAtualizada)
                {
                    // Of the issuer-category options, only those with option code 19 or 20 are
                    // kept.
                    if ((_detalheDominio.Dominio.CodigoOpcao == 19) || (_detalheDominio.Dominio.CodigoOpcao == 20))
                    {
                        lstDetalheDominio.Add(_detalheDominio);
                    }

                }

            }
            else if (codigoTipoParticipanteCompanhia == (int)TipoParticipante.CompanhiaAbertaSinalizacaoFundoQuotaDeFITFIDC)
            {
                lstDetalheDominioAtualizada = new List<DetalheDominio>();
                lstDetalheDominioAtualizada.AddRange
                     (
                         ListarDominios
                         (
                            TipoDominio.TIPO_ESPECIE_ACAO_VALOR_MOBILIARIO
                            , TipoDominio.CATEGORIA_EMISSOR
                            , (short)codigoCategoriaEmissor
                         )
                     );

                foreach (DetalheDominio _detalheDominio in lstDetalheDominioAtualizada)
                {
                    // Applies the same 19-or-20 filter as the previous participant branch.
                    if ((_detalheDominio.Dominio.CodigoOpcao == 19) || (_detalheDominio.Dominio.CodigoOpcao == 20))
                    {
                        lstDetalheDominio.Add(_detalheDominio);
                    }

                }

            }
            else if (codigoTipoParticipanteCompanhia == (int)TipoParticipante.ParticipanteApenasEmpresaQuota)
            {
                lstDetalheDominio.AddRange
                     (ListarDominios
                    (
                        TipoDominio.TIPO_ESPECIE_ACAO_VALOR_MOBILIARIO
                        , TipoDominio.QUOTA_VALOR_MOBILIARIO
                        , (short)codigoTipoParticipanteCompanhia
                    ));
            }
            else if (codigoTipoParticipanteCompanhia == (int)TipoParticipante.ParticipanteCompanhiaAbertaSemFundoOceProEOM)
            {
                // Joins the category-based list and the quota-based list without removing
                // duplicate options.
                lstDetalheDominio.AddRange
                    (ListarDominios
                    (
                        TipoDominio.TIPO_ESPECIE_ACAO_VALOR_MOBILIARIO
                        , TipoDominio.CATEGORIA_EMISSOR
                        , (short)codigoCategoriaEmissor
                    ));
                lstDetalheDominio.AddRange
                    (
                        ListarDominios
                        (
                            TipoDominio.TIPO_ESPECIE_ACAO_VALOR_MOBILIARIO
                            , TipoDominio.QUOTA_VALOR_MOBILIARIO
                            , (short)codigoTipoParticipanteCompanhia
                        )
                    );
            }
            // Empty when the participant type matches none of the branches above.
            return lstDetalheDominio;
        }
        /// <summary>
        /// Lista todos os dominios de Espécie de Ação dependendo do valor mobiliário
        /// </summary>
        /// <param name="codigoValorMobiliario">Código do valor mobiliário selecionado</param>
        /// <returns>Listagem de dominios</returns>
        public List<DetalheDominio> ListaEspecieAcao(int codigoValorMobiliario)
        {
            // Species options depend on the security code, which is cast to short and used as the
            // parent option with parent-domain version 1; AtribuirCodEspecieAcao uses this list's
            // size to decide whether a species is required.
            return ListarDominios
            (
                (short)1
                , TipoDominio.LEGENDA_ESPECIE_ACAO
                , TipoDominio.TIPO_ESPECIE_ACAO_VALOR_MOBILIARIO
                , (short)codigoValorMobiliario
            );
        }
        /// <summary>
        /// Lista todos os dominios ClasseAcaoPreferencial dependendo da  espécie de ação
        /// </summary>
        /// <returns>Listagem de dominios</returns>
        public List<DetalheDominio> ListaClasseAcaoPreferencial(int codigoEspecieAcao)
        {
            // Class options depend on the species code as the parent option, with parent-domain
            // version 1.
            return ListarDominios
            (
                (short)1
                , TipoDominio.CLASSE_DE_AÇÃO
                , TipoDominio.LEGENDA_ESPECIE_ACAO
                , (short)codigoEspecieAcao
            );
        }
        /// <summary>
        /// Lista todos os dominios de Fator de Cotação
        /// </summary>
        /// <returns>Listagem de dominios</returns>
        public List<DetalheDominio> ListaFatorCotacao()
        {
            // Lists the quotation-factor domain with no parent, using recursive version 1.
            return ListarDominios
            (
                (short)1
                , TipoDominio.FATOR_DE_COTACAO
                , TipoDominio.NENHUM
                , (short)0
            );
        }
        /// <summary>
        /// Responsável por excluir os itens de um documento que foram excluidos na tela de manutenção,
        /// compara a lista localizada na base de dados com a lista recebida por parâmetro e caso um item não seja encontrado,
        /// o mesmo será excluido
        /// </summary>
        /// <param name="lstValorMantidoComparacao">Lista recebida para comparação</param>
        private void ExcluiNaoExistentes(List<ValorMobiliarioMantidoTesouraria> lstValorMantidoComparacao)
        {
            // For each stored row of _documento, scans the given list for a row with the same
            // NumValorMobiliarioMantido, and deletes the stored row when none is found; null
            // entries on either side never count as a match.
            List<ValorMobiliarioMantidoTesouraria> lstValorMantidoTesourariaCarregados = null;
            bool itemEncontrado = false;

            lstValorMantidoTesourariaCarregados = new List<ValorMobiliarioMantidoTesouraria>();
            using (ValorMobiliarioMantidoTesourariaDados _valorMantidoTesourariaDados = new ValorMobiliarioMantidoTesourariaDados(Database, ValorMobiliarioMantidoTesourariaNegocios.ASSINATURA))
            {
                // The data layer's result is cast to List, so it must return a List instance.
                lstValorMantidoTesourariaCarregados = (List<ValorMobiliarioMantidoTesouraria>)_valorMantidoTesourariaDados.Listar(Convert.ToInt32(_documento.NumeroSequencialDocumento));
                foreach (ValorMobiliarioMantidoTesouraria valorMantidoTesouraria in lstValorMantidoTesourariaCarregados)
                {
                    foreach (ValorMobiliarioMantidoTesouraria _valorMantido in lstValorMantidoComparacao)
                    {
                        if (!Object.Equals(valorMantidoTesouraria, null) && !Object.Equals(_valorMantido, null) && valorMantidoTesouraria.NumValorMobiliarioMantido == _valorMantido.NumValorMobiliarioMantido)
                        {
                            itemEncontrado = true;
                            break;
                        }
                        else if (itemEncontrado)
                        {
                            break;
                        }
                    }
                    
                    if(!itemEncontrado)
                    {
                        _valorMantidoTesourariaDados.Excluir(valorMantidoTesouraria.NumValorMobiliarioMantido,valorMantidoTesouraria.Documento.NumeroSequencialDocumento);
                    }
                    // Reset before the next stored row so that a match on one row does not carry
                    // over to the next.
                    itemEncontrado = false;
                }
            }
        }

        /// <summary>
        /// Returns false when a row at a different position has the same security code, species,
        /// class and acquisition date as the working row; quantity, price and percentage are not
        /// compared. Passing the edited row's index lets that row match itself, while passing -1
        /// for a new row makes any match fail.
        /// </summary>
        public bool ValidarDadosSalvar(int index)
        {
            for (int cont = 0; cont < _valorList.Count; cont++)
            {
                if (_valorList[cont].CodValorMobiliario == _valorMantido.CodValorMobiliario
                    && _valorList[cont].CodEspecieAcao == _valorMantido.CodEspecieAcao
                    && _valorList[cont].CodClasseAcao == _valorMantido.CodClasseAcao
                    && _valorList[cont].DataAquisicaoMantido == _valorMantido.DataAquisicaoMantido
                    )
                {
                    if (cont != index)
                    {
                        return false;
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Returns the live pending-delete list, which Salvar() empties after deleting its rows.
        /// </summary>
        public IList<ValorMobiliarioMantidoTesouraria> RetornarListaExcluidos()
        {
            return _valorExclusaoList;
        }
        #endregion
    }
}
