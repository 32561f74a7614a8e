/*
 * Business layer for a document's share capital records, each with per-class preferred share rows
 * and titles convertible into shares. ListarDados loads every record of the current document
 * through CapitalSocialDados, attaches the child lists and makes the first record the working one.
 * The fields filled there back the public properties, ContarAcoesPreferenciais, the XML export and
 * VerificarErros. Write paths (Atualizar, Salvar, InserirCapitalSocial, ImportarXml) go through
 * the same data class, some inside a TransactionScope, and most reload the cached state
 * afterwards. The many Validar methods report a failure by throwing ValorInvalidoExcecao or
 * TamanhoInvalidoExcecao with a message key, and VerificarErros turns those keys into Validador
 * entries.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Excecoes;
using System.ComponentModel;
using Torvazo.Formularios.Negocios.Interfaces;
using System.Transactions;
using Torvazo.Formularios.Utilidades;
using System.Linq;

namespace Torvazo.Formularios.Negocios
{
    public class CapitalSocialNegocios : NegociosBase, ICapitalSocialNegocios
    {
        #region Constantes

        /// <summary>
        /// Passed to every CapitalSocialDados constructor in this class; the value is used as
        /// given.
        /// </summary>
        private const string ASSINATURA_CAPITAL_SOCIAL = "EB1F2F6B-67FF-4bb8-8054-47DA47D75D98";
        /// <summary>
        /// Passed to the VersaoDominioDados constructors used when a document has no domain control
        /// entry.
        /// </summary>
        private const string ASSINATURA_VERSAO_DOMINIO = "3B21DAE2-32CD-4bf2-A145-02A1DF8F7FE0";
        /// <summary>
        /// File name joined to a folder path by ExportarXml, and by ImportarXml when the given path
        /// does not contain ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "CapitalSocial.xml";

        #endregion
        #region Campos

        /// <summary>
        /// Nothing in this class assigns this field after initialization, so
        /// RetornarCodigoTipoCapitalSocial always returns "0".
        /// </summary>
        private string _codigoTipoCapitalSocial = "0";
        /// <summary>
        /// The working record: after ListarDados it is the first element of _capitaisSocial, and it
        /// is left unchanged when the document has no records.
        /// </summary>
        private CapitalSocial _capitalSocial;
        private Documento _documento;
        /// <summary>
        /// Every record of the current document, refreshed by ListarDados and replaced by
        /// ImportarXml; CapitaisSociais exposes this same list.
        /// </summary>
        private IList<CapitalSocial> _capitaisSocial;
        /// <summary>
        /// Copies of the working record's per-class rows; ContarAcoesPreferenciais sums
        /// QuantidadeAcoes over this list.
        /// </summary>
        private IList<CapitalSocialPorClasse> _capitaisSociaisPorClasse;
        private IList<TituloConversaoAcao> _titulosConversaoAcao;
        /// <summary>
        /// Only the constructors and the HouveAlteracao property write this flag.
        /// </summary>
        private bool _houveAlteracao = false;

        #endregion
        #region Construtor

        /// <summary>
        /// Builds an empty instance with no database read; the blank Documento supplies whatever
        /// NumeroSequencialDocumento its type defaults to.
        /// </summary>
        public CapitalSocialNegocios()
        {
            _capitalSocial = new CapitalSocial();
            _capitaisSocial = new List<CapitalSocial>();
            _capitaisSociaisPorClasse = new List<CapitalSocialPorClasse>();
            _titulosConversaoAcao = new List<TituloConversaoAcao>();
            _documento = new Documento();
            _houveAlteracao = false;
        }

        /// <summary>
        /// Uses the caller's document and loads its records at once, so the properties hold data as
        /// soon as construction ends.
        /// </summary>
        public CapitalSocialNegocios(Documento documento)
        {         
            _documento = documento;            
            _capitaisSocial = new List<CapitalSocial>();
            _capitaisSociaisPorClasse = new List<CapitalSocialPorClasse>();
            _titulosConversaoAcao = new List<TituloConversaoAcao>();
            // Needs _documento set beforehand, because ListarDados reads its
            // NumeroSequencialDocumento.
            ListarDados();
        }

        /// <summary>
        /// Loads the document by number, then its records; the three lists are not preset here, so
        /// if the document has no records _capitalSocial and the per-class and title lists stay
        /// null, which ContarAcoesPreferenciais tolerates through its null test.
        /// </summary>
        public CapitalSocialNegocios(long numeroSequencialDocumento)
        {
            _documento = new DocumentoNegocios(numeroSequencialDocumento).RetornarDocumento();
            ListarDados();
        }

        /// <summary>
        /// A date equal to the start of the fiscal year passes; only a strictly earlier date
        /// throws.
        /// </summary>
        public void ValidarData(DateTime data, DateTime dataInicioExercicioSocial)
        {
            if (data < dataInicioExercicioSocial)
            {
                throw new ValorInvalidoExcecao("DATA_MENOR_DATA_INICIO_EXERCICIO_SOCIAL");
            }

        }

        /// <summary>
        /// Checks only that the text parses in the configured culture; the parsed value is
        /// discarded and any parse failure becomes DATA_INVALIDA.
        /// </summary>
        public void VerificarDataValida(string data)
        {
            try
            {
                DateTime.Parse(data, Idioma.Cultura);
            }
            catch (Exception ex)
            {
                throw new ValorInvalidoExcecao("DATA_INVALIDA");
            }
        }


        #endregion

        #region ICapitalSocialNegocios Members

        /// <summary>
        /// Reads every record of the current document, then fills each one's per-class rows and
        /// convertible titles with two more calls on the same data object before it is disposed.
        /// </summary>
        public void ListarDados()
        {
            using (CapitalSocialDados objDados = new CapitalSocialDados(Database, ASSINATURA_CAPITAL_SOCIAL))
            {
                _capitaisSocial = objDados.Listar(_documento.NumeroSequencialDocumento);

                foreach (CapitalSocial capitalSocial in _capitaisSocial)
                {
                    capitalSocial.CapitaisSocialPorClasse = objDados.CapitaisSocialPorClasse(capitalSocial);
                    capitalSocial.TitulosConversaoAcao = objDados.TitulosConversaoAcao(capitalSocial);
                }

                // With no records the previous working record and child lists stay as they were.
                if (!Equals(_capitaisSocial.Count, 0))
                {
                    _capitalSocial = _capitaisSocial[0];
                    // Copies into new lists, so edits through CapitaisSociaisPorClasse or
                    // TitulosConversaoAcao do not change the lists held by the working record.
                    _capitaisSociaisPorClasse = new List<CapitalSocialPorClasse>(_capitalSocial.CapitaisSocialPorClasse);
                    _titulosConversaoAcao = new List<TituloConversaoAcao>(_capitalSocial.TitulosConversaoAcao);
                }
            }
        }

        /// <summary>
        /// Updates the record and marks the document as having pending changes inside one
        /// transaction, so neither write stays if the other fails.
        /// </summary>
        public void Atualizar(CapitalSocial capitalSocial)
        {
            using (CapitalSocialDados objDados = new CapitalSocialDados(Database, ASSINATURA_CAPITAL_SOCIAL))
            {
                using (TransactionScope transacao = new TransactionScope(TransactionScopeOption.Required))
                {
                    objDados.Atualizar(capitalSocial);
                    AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
                    // Without Complete the scope rolls both writes back when it is disposed.
                    transacao.Complete();
                }

            }
        }

        /// <summary>
        /// Replaces the whole set: it deletes every record of the current document and inserts the
        /// given ones, all in one transaction, then reloads and returns the refreshed cached list.
        /// </summary>
        public IList<CapitalSocial> Salvar(IList<CapitalSocial> capitais)
        {
            using (CapitalSocialDados objDados = new CapitalSocialDados(Database, ASSINATURA_CAPITAL_SOCIAL))
            {
                using (TransactionScope transacao = new TransactionScope(TransactionScopeOption.Required))
                {
                    // Deletion runs first, so records missing from the input are removed; if an
                    // insert throws, the scope is disposed without Complete and the deletion is
                    // rolled back as well.
                    objDados.Excluir(_documento.NumeroSequencialDocumento);

                    foreach (CapitalSocial item in capitais)
                    {
                        objDados.InserirCapitalSocial(item);
                    }

                    transacao.Complete();
                }

                // Runs after the transaction scope has been disposed, so the reload reads the
                // committed rows, including values the inserts may have set.
                ListarDados();
            }

            return _capitaisSocial;

        }

        /// <summary>
        /// A match needs both the record's sequence number and its document number to be equal.
        /// </summary>
        private bool FindCapitalSocial(CapitalSocial capitalSocial, IList<CapitalSocial> capitaisSociais)
        {
            foreach (CapitalSocial item in capitaisSociais)
            {
                if (capitalSocial.NumeroSequencialCapitalSocial == item.NumeroSequencialCapitalSocial
                    && capitalSocial.NumeroSequencialDocumento == item.NumeroSequencialDocumento)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Sums QuantidadeAcoes over the cached per-class list; a null or empty list yields 0.
        /// Example: classes with 100 and 300 shares give 400.
        /// </summary>
        public long ContarAcoesPreferenciais()
        {
            long acoesPreferencias = 0;

            if (_capitaisSociaisPorClasse != null)
            {
                foreach (CapitalSocialPorClasse item in _capitaisSociaisPorClasse)
                {
                    acoesPreferencias = acoesPreferencias + item.QuantidadeAcoes;                    
                }
            }

            return acoesPreferencias;
        }

        /// <summary>
        /// Inserts only after ValidarCapitalSocial passes; that method either returns true or
        /// throws, so a failure reaches the caller as an exception and nothing is written.
        /// </summary>
        public int InserirCapitalSocial(CapitalSocial capitalSocial)
        {
            using (CapitalSocialDados objDados = new CapitalSocialDados(Database, ASSINATURA_CAPITAL_SOCIAL))
            {
                int count = 0;

                if (ValidarCapitalSocial(capitalSocial))
                {
                    count = objDados.InserirCapitalSocial(capitalSocial);
                    // Refreshes the cached lists so the new record appears in CapitaisSociais.
                    ListarDados();
                }

                // Returns whatever count the data layer reports for the insert.
                return count;
            }
        }


        /// <summary>
        /// Checks one per-class row against all rows of its record: a negative id is rejected, and
        /// another row with the same class code but a different id is a duplicate.
        /// </summary>
        public bool ValidarCapitalSocialPorClasse(CapitalSocial capitalSocial, CapitalSocialPorClasse capitalSocialPorClasse)
        {
            if (capitalSocialPorClasse.IdCapitalSocialClasse < 0)
            {
                throw new ValorInvalidoExcecao("ID_CAPITAL_SOCIAL_INVALIDO");
            }

            foreach (CapitalSocialPorClasse item in capitalSocial.CapitaisSocialPorClasse)
            {
                // The row being checked is normally in the list itself, so it matches its own
                // class code; the equal id then keeps it from counting as a duplicate.
                if (capitalSocialPorClasse.CodigoClasseAprf == item.CodigoClasseAprf)
                {
                    if (capitalSocialPorClasse.IdCapitalSocialClasse != item.IdCapitalSocialClasse)
                    {
                        throw new ValorInvalidoExcecao("DUPLICIDADE_CLASSE");
                    }
                }

                // This negative class code test sits inside the loop, so it only runs when the
                // record has at least one per-class row.
                if (capitalSocialPorClasse.CodigoClasseAprf < 0)
                {
                    throw new ValorInvalidoExcecao("ID_CAPITAL_SOCIAL_CLASSE_INVALIDO");
                }
            }

            return true;
        }

        /// <summary>
        /// Validates an edited grid row: a zero share quantity or a negative id is rejected, and
        /// every other row is checked for the same class code.
        /// </summary>
        public void ValidarCapitalSocialPorClasseModificado(CapitalSocialPorClasse capitalSocialPorClasse, int indexPosition, IList<CapitalSocialPorClasse> capitaisSociaisPorClasse)
        {
            if (Equals(capitalSocialPorClasse.QuantidadeAcoes, 0))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            if (capitalSocialPorClasse.IdCapitalSocialClasse < 0)
            {
                throw new ValorInvalidoExcecao("ID_CAPITAL_SOCIAL_INVALIDO");
            }

            CapitalSocialPorClasse itemList = new CapitalSocialPorClasse();

            for (int i = 0; i < capitaisSociaisPorClasse.Count; i++)
            {

                itemList = capitaisSociaisPorClasse[i];

                // Skips the row's own position, so an unchanged class code on the edited row is
                // not a duplicate. Example: editing index 1 to the class code already used at
                // index 0 throws DUPLICIDADE_CLASSE.
                if (indexPosition != i)
                {
                    // compara para verificar se alguma outra classe foi cadastrado, caso ja tiver sido posxui uma mesma classe, retornar um erro
                    if (capitalSocialPorClasse.CodigoClasseAprf == itemList.CodigoClasseAprf)
                    {
                        throw new ValorInvalidoExcecao("DUPLICIDADE_CLASSE");
                    }

                    // faz a ilustração se a classe esta cadastrada, caso nao esteja retorna um erro
                    if (capitalSocialPorClasse.CodigoClasseAprf < 0)
                    {
                        throw new ValorInvalidoExcecao("ID_CAPITAL_SOCIAL_CLASSE_INVALIDO");
                    }
                }
            }
        }

        /// <summary>
        /// Accepts a domain item, whose option code is used, or any value Convert.ToInt32 can read;
        /// the result must be positive.
        /// </summary>
        public void ValidarCodigoClasseAcao(object value)
        {
            // The bare catch wraps the whole body, so every failure, including a null value and
            // text such as "abc" that cannot convert, surfaces as VALOR_INVALIDO.
            try
            {
                if (value == null)
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

                if (value.GetType() == typeof(DetalheDominio))
                    value = ((DetalheDominio)value).Dominio.CodigoOpcao;

                if (Convert.ToInt32(value) <= 0)
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
            catch
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Ordinary plus preferred must equal the total exactly. Example: 600 + 400 passes a total
        /// of 1000, while a total of 999 throws.
        /// </summary>
        public void ValidarTotalAcoes(long quantidadeAcoesOrdinarias, long quantidadeAcoesPreferenciais, long quantidadeTotalAcoes)
        {
            long quantidadeAcoes = quantidadeAcoesOrdinarias + quantidadeAcoesPreferenciais;

            if (quantidadeAcoes != quantidadeTotalAcoes)
            {
                throw new ValorInvalidoExcecao("TOTAL_ACOES_INVALIDO");
            }
        }

        /// <summary>
        /// Only zero is rejected; a negative quantity passes this check.
        /// </summary>
        public void ValidarQuantidades(long quantidadeAcoes)
        {
            if (quantidadeAcoes == 0)
            {
                throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_IGUAL_A_ZERO");
            }
        }

        /// <summary>
        /// With an empty per-class list nothing is checked; otherwise the preferred quantity must
        /// equal the sum of the rows. Example: rows of 100 and 300 require exactly 400.
        /// </summary>
        public void ValidarQuantidadePreferenciais(long quantidadeAcoesPreferenciais, IList<CapitalSocialPorClasse> capitalSocialPorClasseBindingList)
        {
            if (capitalSocialPorClasseBindingList.Count > 0)
            {
                long somaQuantidadeAcoesPreferenciais = 0;

                foreach (CapitalSocialPorClasse capitalSocialPorClasse in capitalSocialPorClasseBindingList)
                {
                    somaQuantidadeAcoesPreferenciais += capitalSocialPorClasse.QuantidadeAcoes;
                }

                if (quantidadeAcoesPreferenciais != somaQuantidadeAcoesPreferenciais)
                {
                    throw new ValorInvalidoExcecao("QUANTIDADE_ACOES_PREFERENCIAIS_INVALIDA");
                }
            }
        }

        /// <summary>
        /// Both fields are required; the title may have at most 30 characters and the conversion
        /// condition at most 8000, with length failures raised as TamanhoInvalidoExcecao.
        /// </summary>
        public bool ValidarTituloConversaoAcao(TituloConversaoAcao tituloConversaoAcao)
        {
            if (string.IsNullOrEmpty(tituloConversaoAcao.DescricaoTitulo))
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");

            if (tituloConversaoAcao.DescricaoTitulo.Length > 30)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");

            if (string.IsNullOrEmpty(tituloConversaoAcao.DescricaoCondicaoConversao))
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");

            if (tituloConversaoAcao.DescricaoCondicaoConversao.Length > 8000)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");

            return true;
        }

        /// <summary>
        /// Compares the form value with the sum of the cached per-class rows from
        /// ContarAcoesPreferenciais, so a document with no class rows requires 0.
        /// </summary>
        public void ValidarNumeroAcoesPreferenciais(long acoesPreferenciaisForm)
        {
            long acoesPreferenciaisClasse = ContarAcoesPreferenciais();

            if (!Equals((long)acoesPreferenciaisForm, (long)acoesPreferenciaisClasse))
                throw new ValorInvalidoExcecao("NUMERO_ACOES_PREFERENCIAIS_INVALIDO");
        }

        /// <summary>
        /// Full form check for a new or changed record located by sequence number; the checks run
        /// in order and the first failure throws, so the date is reported before a duplicate.
        /// </summary>
        public void ValidarCapitalSocialForm(CapitalSocial capitalSocial, IList<CapitalSocial> listaCapitaisSociais)
        {
            if (DateTime.Equals(default(DateTime), capitalSocial.DataAutorizacaoCapital))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            // Raises CAPITAL_SOCIAL_JA_CADASTRADO for another record with the same capital type
            // and authorization date.
            ValidarDuplicidade(capitalSocial, listaCapitaisSociais);

            // Accepts capital type codes 0 through 5 inclusive.
            if (capitalSocial.CodigoTipoCapital < 0 || capitalSocial.CodigoTipoCapital > 5)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            if (string.IsNullOrEmpty(capitalSocial.PrazoIntegralizado))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            if (capitalSocial.PrazoIntegralizado.Length > 30)
            {
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            }

            // Ordinary plus preferred must equal the stored total, as in ValidarTotalAcoes, but
            // with the key VALOR_INVALIDO.
            long totalAcoes = capitalSocial.QuantidadeAcoesOrdinarias + capitalSocial.QuantidadeAcoesPreferenciais;

            if (!Equals(capitalSocial.QuantidadeTotalAcoes, totalAcoes))
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// Same checks as the other overload, except that duplicates are looked up by grid
        /// position, so the row at indexSelecionado is never compared with itself.
        /// </summary>
        public void ValidarCapitalSocialForm(CapitalSocial capitalSocial, int indexSelecionado, IList<CapitalSocial> listaCapitaisSociais)
        {
            if (DateTime.Equals(default(DateTime), capitalSocial.DataAutorizacaoCapital))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            CapitalSocial itemList = new CapitalSocial();

            // Feita para comparar os itens antes de ir parao crud
            for (int i = 0; i < listaCapitaisSociais.Count; i++)
            {
                itemList = listaCapitaisSociais[i];

                if (i != indexSelecionado)
                {
                    // A duplicate needs a different sequence number and the same type and date;
                    // two new rows that share a sequence number are therefore not flagged against
                    // each other.
                    if ((itemList.NumeroSequencialCapitalSocial != capitalSocial.NumeroSequencialCapitalSocial) &&
                        (itemList.CodigoTipoCapital == capitalSocial.CodigoTipoCapital) &&
                        itemList.DataAutorizacaoCapital == capitalSocial.DataAutorizacaoCapital)
                        throw new ValorInvalidoExcecao("DUPLICIDADE_DATA_APROVACAO_TIPO_CAPITAL");
                }
            }

            if (capitalSocial.CodigoTipoCapital < 0 || capitalSocial.CodigoTipoCapital > 5)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            if (string.IsNullOrEmpty(capitalSocial.PrazoIntegralizado))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            if (capitalSocial.PrazoIntegralizado.Length > 30)
            {
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            }
            long totalAcoes = capitalSocial.QuantidadeAcoesOrdinarias + capitalSocial.QuantidadeAcoesPreferenciais;

            if (!Equals(capitalSocial.QuantidadeTotalAcoes, totalAcoes))
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// Two records clash when the sequence numbers differ but the capital type and
        /// authorization date are both equal. Example: two type 2 records dated on the same day
        /// throw.
        /// </summary>
        public void ValidarDuplicidade(CapitalSocial capitalSocial, IList<CapitalSocial> listaCapitaisSociais)
        {
            foreach (CapitalSocial capitalSocialItemList in listaCapitaisSociais)
            {
                if ((capitalSocialItemList.NumeroSequencialCapitalSocial != capitalSocial.NumeroSequencialCapitalSocial)
                    &&
                    (capitalSocialItemList.CodigoTipoCapital == capitalSocial.CodigoTipoCapital)
                    &&
                    capitalSocialItemList.DataAutorizacaoCapital == capitalSocial.DataAutorizacaoCapital)
                    throw new ValorInvalidoExcecao("CAPITAL_SOCIAL_JA_CADASTRADO");
            }
        }

        /// <summary>
        /// Rows clash when their ids differ and their class codes are equal, so re-checking a row
        /// already in the list passes.
        /// </summary>
        public void ValidarDuplicidade(CapitalSocialPorClasse capitalSocialPorClasse, IList<CapitalSocialPorClasse> listaCapitaisSociaisPorClasse)
        {
            foreach (CapitalSocialPorClasse capitalSocialPorClasseItemList in listaCapitaisSociaisPorClasse)
            {
                if ((capitalSocialPorClasseItemList.IdCapitalSocialClasse != capitalSocialPorClasse.IdCapitalSocialClasse)
                    &&
                    (capitalSocialPorClasseItemList.CodigoClasseAprf == capitalSocialPorClasse.CodigoClasseAprf))
                    throw new ValorInvalidoExcecao("CAPITAL_SOCIAL_POR_CLASSE_JA_CADASTRADO");
            }
        }

        /// <summary>
        /// Titles are compared after trimming and upper-casing, so " serie a " and "SERIE A" clash
        /// when their ids differ.
        /// </summary>
        public void ValidarDuplicidade(TituloConversaoAcao tituloConversaoAcao, IList<TituloConversaoAcao> listaCapitaisSociaisPorClasse)
        {
            foreach (TituloConversaoAcao tituloConversaoAcaoItemList in listaCapitaisSociaisPorClasse)
            {
                if ((tituloConversaoAcaoItemList.IdTituloConversaoAcao != tituloConversaoAcao.IdTituloConversaoAcao)
                    &&
                    (tituloConversaoAcaoItemList.DescricaoTitulo.Trim().ToUpper() == tituloConversaoAcao.DescricaoTitulo.Trim().ToUpper()))
                    throw new ValorInvalidoExcecao("TITULO_CONVERSAO_ACAO_JA_CADASTRADO");
            }
        }

        /// <summary>
        /// With no per-class rows this passes; otherwise the rows must add up exactly to the
        /// record's preferred shares.
        /// </summary>
        public void ValidarTotalClasseAcaoCadastrada(CapitalSocial capitalSocial, IList<CapitalSocialPorClasse> listaCapitaisSociaisPorClasse)
        {
            // faz a validação do total por cada classe - nao pode ser menor que o total de acoes preferenciais, sendo assim a soma das quantidades de acoes cadastradas em cada
            // classe nao pode ser maior nem menor que as somas da Quantidade de preferenciais
            if (listaCapitaisSociaisPorClasse.Count > 0)
            {
                long totalClasseAcaoPreferencial = 0;

                foreach (CapitalSocialPorClasse capitalSocialPorClasse in listaCapitaisSociaisPorClasse)
                {
                    totalClasseAcaoPreferencial += capitalSocialPorClasse.QuantidadeAcoes;
                }

                if (totalClasseAcaoPreferencial != capitalSocial.QuantidadeAcoesPreferenciais)
                {
                    throw new ValorInvalidoExcecao("QTDE_ACOES_PREFERENCIAIS_DIREFENTE_TOTAL_ACOES_POR_CLASSE");
                }
            }
        }

        /// <summary>
        /// Checks a row that is being added or edited: the list entry with the same id is left out
        /// of the sum and the new quantity is added in its place.
        /// </summary>
        public void ValidarTotalClasseAcaoCadastrada(CapitalSocial capitalSocial, CapitalSocialPorClasse capitalSocialPorClasse, IList<CapitalSocialPorClasse> listaCapitaisSociaisPorClasse)
        {
            // faz a validação do total por cada classe - nao pode ser menor que o total de acoes preferenciais, sendo assim a soma das quantidades de acoes cadastradas em cada
            // classe nao pode ser maior nem menor que as somas da Quantidade de preferenciais
            if (listaCapitaisSociaisPorClasse.Count > 0)
            {
                long totalClasseAcaoPreferencial = 0;

                foreach (CapitalSocialPorClasse item in listaCapitaisSociaisPorClasse)
                {

                    if (capitalSocialPorClasse.IdCapitalSocialClasse != item.IdCapitalSocialClasse)
                    {
                       totalClasseAcaoPreferencial +=  item.QuantidadeAcoes;
                    }
                }

                // Example: rows id 1 with 100 and id 2 with 300, with id 2 edited to 250, give 100
                // + 250 = 350, which throws when the record has 400 preferred shares.
                totalClasseAcaoPreferencial = totalClasseAcaoPreferencial + capitalSocialPorClasse.QuantidadeAcoes;

                if (totalClasseAcaoPreferencial != capitalSocial.QuantidadeAcoesPreferenciais)
                {
                    throw new ValorInvalidoExcecao("QTDE_ACOES_PREFERENCIAIS_DIREFENTE_TOTAL_ACOES_POR_CLASSE");
                }
            }
        }

        /// <summary>
        /// The smaller check used before insert and by VerificarErros: a required date, a type code
        /// from 0 to 5 and a term of at most 30 characters; unlike ValidarCapitalSocialForm it does
        /// not require a term.
        /// </summary>
        public bool ValidarCapitalSocial(CapitalSocial capitalSocial)
        {
            if (DateTime.Equals(default(DateTime), capitalSocial.DataAutorizacaoCapital))
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            if (capitalSocial.CodigoTipoCapital < 0 || capitalSocial.CodigoTipoCapital > 5)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            if (capitalSocial.PrazoIntegralizado.Length > 30)
            {
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");
            }

            return true;
        }

        public string RetornarCodigoTipoCapitalSocial()
        {
            return _codigoTipoCapitalSocial;
        }

        /// <summary>
        /// Copies the capital type options into a BindingList, which can be bound directly to a
        /// list control.
        /// </summary>
        public BindingList<DetalheDominio> ListarTipoCapitalSocial()
        {
            BindingList<DetalheDominio> detalheDominioList = new BindingList<DetalheDominio>();
            foreach (DetalheDominio item in ListarDominios(TipoDominio.TipoCapital))
            {
                detalheDominioList.Add(item);
            }

            return detalheDominioList;
        }

        public IList<DetalheDominio> ListarDominiosClasseAcao()
        {
            // Lists share class options tied to the share kind domain, with the related version
            // and option given as 1 and 2.
            return ListarDominiosComRelacionamento(TipoDominio.TipoClassesAcao, TipoDominio.TipoEspecieAcao, 1, 2);
        }

        public void ValidarAcaoSalvar()
        {
        }

        /// <summary>
        /// Copies every record of an old document, with its per-class rows and titles, into a new
        /// document; nothing of the current instance is used except the database access.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (CapitalSocialDados objDados = new CapitalSocialDados(Database, ASSINATURA_CAPITAL_SOCIAL))
            {
                List<CapitalSocial> lstCapitalSocial;

                lstCapitalSocial = objDados.Listar(numeroSequencialDocumentoAntigo);

                foreach (CapitalSocial capitalSocial in lstCapitalSocial)
                {
                    // The child lists are loaded before the insert so that InserirCapitalSocial
                    // receives complete records.
                    capitalSocial.CapitaisSocialPorClasse = objDados.CapitaisSocialPorClasse(capitalSocial);
                    capitalSocial.TitulosConversaoAcao = objDados.TitulosConversaoAcao(capitalSocial);
                    // The document number is narrowed to int, which the entity property requires.
                    capitalSocial.NumeroSequencialDocumento = (int)numeroSequencialDocumentoNovo;
                    objDados.InserirCapitalSocial(capitalSocial);
                }
            }
        }

        #endregion

        #region Métodos Auxiliares

        /// <summary>
        /// Lista os dados do formulário de acordo com o controle
        /// de domínio.
        /// </summary>
        /// <param name="tipoDominio">Tipo de Domínio.</param>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio)
        {
            // Picks the domain version recorded on the document for this domain type and falls
            // back to the latest stored version when the document has none, so older documents
            // keep listing the options they were filled with.
            int versaoDominioAtual = 0;

            ControleDominio controleDominio = null;

            controleDominio = _documento.ControlesDominio.Find(
                delegate(ControleDominio cd)
                {
                    return cd.CodigoDominio == (int)tipoDominio;
                });

            if (controleDominio == null)
            {
                VersaoDominio versaoDominio = new VersaoDominio();

                using (VersaoDominioDados objDadosVersao = new VersaoDominioDados(Database, ASSINATURA_VERSAO_DOMINIO))
                {
                    versaoDominio = objDadosVersao.SelecionarUltimaVersao(tipoDominio);
                }

                versaoDominioAtual = versaoDominio.NumeroVersaoDominio;
            }
            else
            {
                versaoDominioAtual = controleDominio.NumeroVersaoDominio;
            }

            // The related version is fixed at 1 and no related domain is requested.
            DominioNegocios objDominioNegocios = new DominioNegocios();

            IList<DetalheDominio> detalhesDominio = objDominioNegocios.ListarDominios
                (Idioma.IdiomaConfigurado,
                versaoDominioAtual,
                1,
                tipoDominio, TipoDominio.Nenhum, (short)0);

            return detalhesDominio;
        }

        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, int versaoDominioRecursivo, short opcaoDominioRecursivo)
        {
            // Like the single-argument overload, but fetches the latest version through
            // VersaoDominioNegocios and passes a related domain through.
            int versaoDominioAtual = 0;

            ControleDominio controleDominio = null;

            controleDominio = _documento.ControlesDominio.Find(
                delegate(ControleDominio cd)
                {
                    return cd.CodigoDominio == (int)tipoDominio;
                });

            if (controleDominio == null)
            {
                VersaoDominio versaoDominio = new VersaoDominio();
                VersaoDominioNegocios objVersaoDominioNegocios = new VersaoDominioNegocios();

                versaoDominio = objVersaoDominioNegocios.SelecionarUltimaVersao(tipoDominio);

                versaoDominioAtual = versaoDominio.NumeroVersaoDominio;
            }
            else
            {
                versaoDominioAtual = controleDominio.NumeroVersaoDominio;
            }

            // A related version of 0 means the related domain uses the same version as the main
            // domain.
            if (versaoDominioRecursivo == 0)
            {
                versaoDominioRecursivo = versaoDominioAtual;
            }

            DominioNegocios objDominioNegocios = new DominioNegocios();

            IList<DetalheDominio> detalhesDominio = objDominioNegocios.ListarDominios
                (Idioma.IdiomaConfigurado,
                versaoDominioAtual,
                versaoDominioRecursivo,
                tipoDominio, tipoDominioRecursivo, opcaoDominioRecursivo);

            return detalhesDominio;
        }

        private IList<DetalheDominio> ListarDominiosComRelacionamento(TipoDominio tipoDominio, TipoDominio tipoDominioRelacionado, int versaoDominioRelacionado, short opcaoDominioRelacionado)
        {
            // Resolves the version like ListarDominios and passes the related domain's version and
            // option through unchanged.
            int versaoDominioAtual = 0;

            ControleDominio controleDominio = null;

            controleDominio = _documento.ControlesDominio.Find(
                delegate(ControleDominio cd)
                {
                    return cd.CodigoDominio == (int)tipoDominio;
                });

            if (controleDominio == null)
            {
                VersaoDominio versaoDominio = new VersaoDominio();

                using (VersaoDominioDados objDadosVersao = new VersaoDominioDados(Database, ASSINATURA_VERSAO_DOMINIO))
                {
                    versaoDominio = objDadosVersao.SelecionarUltimaVersao(tipoDominio);
                }

                versaoDominioAtual = versaoDominio.NumeroVersaoDominio;
            }
            else
            {
                versaoDominioAtual = controleDominio.NumeroVersaoDominio;
            }

            DominioNegocios objDominioNegocios = new DominioNegocios();

            IList<DetalheDominio> detalhesDominio = objDominioNegocios.ListarDominios
                (Idioma.IdiomaConfigurado,
                versaoDominioAtual,
                versaoDominioRelacionado,
                tipoDominio, tipoDominioRelacionado, opcaoDominioRelacionado);

            return detalhesDominio;
        }

        /// <summary>
        /// Input made only of slashes and spaces, such as "  /  /    " from a date mask, counts as
        /// empty: it throws when required and otherwise returns false.
        /// </summary>
        private bool ValidarData(string valor, bool obrigatorio)
        {
            DateTime dateTimeData = new DateTime();

            if (!string.IsNullOrEmpty(valor.Replace("/", "").Trim()))
            {
                try
                {
                    // Parses with the configured culture, so the same text can give a different
                    // date, or fail, under another culture.
                    dateTimeData = DateTime.Parse(valor, Idioma.Cultura);
                    return true;
                }
                catch (Exception ex)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }
            }
            else if (obrigatorio)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
            else
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Null or empty input passes; only text longer than 30 characters fails, raised here as
        /// ValorInvalidoExcecao rather than TamanhoInvalidoExcecao.
        /// </summary>
        public void ValidarPrazoIntegralizacao(string prazoIntregralizacao)
        {
            if (!string.IsNullOrEmpty(prazoIntregralizacao))
            {
                if (prazoIntregralizacao.Length > 30)
                {
                    throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
                }
            }
        }

        /// <summary>
        /// Valida string data.
        /// </summary>
        /// <param name="dateTime">Data em formato de string.</param>
        public void ValidarStringData(string dateTime)
        {
            // The parsed value stays needed below, for the comparison with the related document's
            // constitution date.
            DateTime dataCampoData = new DateTime();

            // As in the private ValidarData, masked input with no digits is treated as empty and
            // raises DATA_VAZIA.
            if (!string.IsNullOrEmpty(dateTime.Replace("/", "").Trim()))
            {
                try
                {
                    dataCampoData = DateTime.Parse(dateTime, Idioma.Cultura);
                }
                catch (Exception ex)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }


                /*
                 * INICIO ETAPA DE VERIFICAÇÃO DO ULT EXERCICIO
                 */

                //Recupera o último exercício social
                DateTime ultimoExercicio = new DateTime();

                // The lower bound exists only when the document has a related document; otherwise
                // any date that parses is accepted.
                if (_documento.DocumentoRelacionado != null)
                {
                    FormularioCadastralNegocios formularioCadastralNegocios = new FormularioCadastralNegocios(Convert.ToInt64(_documento.DocumentoRelacionado.ToString()));

                    if (!string.IsNullOrEmpty(formularioCadastralNegocios.RetornarDataConstituicaoEmpresa()))
                    {
                        // This parse takes no culture argument, so it uses the current thread
                        // culture rather than Idioma.Cultura.
                        ultimoExercicio = DateTime.Parse(formularioCadastralNegocios.RetornarDataConstituicaoEmpresa());
                    }
                }

                //Verifica se a data de referência foi informada.
                if (ultimoExercicio != DateTime.MinValue)
                {
                    //Verifica se a data de assembléia é menor que o último exercício

                    if (dataCampoData < ultimoExercicio)
                    {
                        throw new ValorInvalidoExcecao("DATA_MENOR_CONSTITUICAO_MAIOR_ULTIMO_EXSO");
                    }
                }

                /*
                 * FINAL ETAPA DE VERIFICAÇÃO DO ULT EXERCICIO
                 */
            }
            else
            {
                throw new ValorInvalidoExcecao("DATA_VAZIA");
            }

        }

        /// <summary>
        /// A title is required and may have at most 30 characters, the same limit used by
        /// ValidarTituloConversaoAcao.
        /// </summary>
        public void ValidarTituloConvesaoAcao(string value)
        {
            //Lança exceção caso valor não seja informado

            if (!string.IsNullOrEmpty(value))
            {
                if (value.Length > 30)
                {
                    throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
                }
            }
            else
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
        }

        /// <summary>
        /// A conversion condition is required and may have at most 8000 characters.
        /// </summary>
        public void ValidarCondicaoConvesaoAcao(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                if (value.Length > 8000)
                {
                    throw new ValorInvalidoExcecao("TAMANHO_INVALIDO");
                }
            }
            else
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

        }

        /// <summary>
        /// Returns the cached list itself, not a copy, so it reflects the last ListarDados, Salvar
        /// or ImportarXml.
        /// </summary>
        public IList<CapitalSocial> CapitaisSociais
        {
            get
            {
                return _capitaisSocial;
            }
        }

        /// <summary>
        /// Setting this replaces only the cached list; the working record's own list does not
        /// change, and ContarAcoesPreferenciais then sums the new list.
        /// </summary>
        public IList<CapitalSocialPorClasse> CapitaisSociaisPorClasse
        {
            get
            {
                return _capitaisSociaisPorClasse;
            }
            set
            {
                _capitaisSociaisPorClasse = value;
            }
        }

        public IList<TituloConversaoAcao> TitulosConversaoAcao
        {
            get
            {
                return _titulosConversaoAcao;
            }
            set
            {
                _titulosConversaoAcao = value;
            }
        }

        public bool HouveAlteracao
        {
            get
            {
                return _houveAlteracao;
            }
            set
            {
                _houveAlteracao = value;
            }
        }

        #region métodos para exportar para xml

        /// <summary>
        /// Writes every cached record, with its child lists, to CapitalSocial.xml in the given
        /// folder; a null list writes nothing.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {

            caminhoArquivo = caminhoArquivo + @"\" + (NOME_ARQUIVO_XML);

            if (_capitaisSocial != null)
            {
                // Serialized as List<CapitalSocial>, the same type ImportarXml deserializes.
                List<CapitalSocial> lstCapitalSocial = new List<CapitalSocial>();

                lstCapitalSocial.AddRange(_capitaisSocial);

                Serializador.SerializarXml(lstCapitalSocial, caminhoArquivo);
            }
        }

        /// <summary>
        /// Reads the records from XML, assigns them to the document number given in parametros[0],
        /// and replaces all stored records of the current document through Salvar.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // A path that already contains ".xml" is used as a file path; any other path is
            // treated as a folder.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + @"\" + (NOME_ARQUIVO_XML);

            // parametros[0] must hold an integer document number; anything else makes int.Parse
            // throw before the file is read.
            int numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);

            try
            {
                _capitaisSocial = Serializador.DeserializarXml<List<CapitalSocial>>(caminhoArquivo);

                foreach (CapitalSocial item in _capitaisSocial)
                {
                    item.NumeroSequencialDocumento = Convert.ToInt32(parametros[0]);
                    // Per-class rows get the new document number too, so they follow their parent
                    // record.
                    item.CapitaisSocialPorClasse.ForEach(i => i.NumeroSequencialDocumento = Convert.ToInt32(parametros[0]));
                }

                if (_capitaisSocial != null)
                {
                    foreach (CapitalSocial item in _capitaisSocial)
                    {
                        item.NumeroSequencialCapitalSocial = (int)_documento.NumeroSequencialDocumento;
                    }

                    // Salvar deletes and reinserts by _documento's number, not by parametros[0],
                    // and then reloads the cached lists.
                    Salvar(_capitaisSocial);
                }
                else
                {
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged, so callers see the deserialization or
                // database error with its stack trace.
                throw;
            }

            // The import result is written to the database and the cached lists; the return value
            // is always null.
            return null;
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // Passes the document number as the only parameter, which ImportarXml reads as
            // parametros[0].
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Runs every check on every cached record and collects each failure as a Validador instead
        /// of stopping at the first one; the exception message key becomes the error text.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            List<Validador> lstTipoErro = new List<Validador>();

            string grupoQuadro = string.Empty;
            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreNegocio = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            // The group key ties each error to a section of the form; suffixes such as "1", "7"
            // and "8" appended below pick the field within that group.
            grupoQuadro = arvoreNegocio.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento, "FormularioCapitalSocial");
            GrupoQuadroCampoNegocios gruQuaCamSubCamNeg = new GrupoQuadroCampoNegocios(grupoQuadro,
                                                                                                _documento.NumeroSequencialDocumento);

            // trata quando não foi salvo nenhum registro
            try
            {
                // An empty list adds a single NENHUM_REGISTRO_CADASTRADO error and the loop below
                // then adds nothing.
                if (!(_capitaisSocial.Count > 0))
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
            }
            catch (Exception ex)
            {
                lstTipoErro.Add(new Validador(ex.Message,
                                        gruQuaCamSubCamNeg.RetornaExcecao(grupoQuadro,
                                                    TipoVerificacaoErro.QuantidadeRegistro),
                    "CapitalSocial", grupoQuadro));
            }
            // Each check has its own try, so a record can report a basic data error, a total error
            // and class errors together.
            foreach (CapitalSocial item in _capitaisSocial)
            {
                try
                {
                    ValidarCapitalSocial(item);
                }
                catch (Exception ex)
                {
                    lstTipoErro.Add(new Validador(ex.Message,
                                            gruQuaCamSubCamNeg.RetornaExcecao(grupoQuadro + "1",
                                                        TipoVerificacaoErro.QuantidadeRegistro),
                        "CapitalSocial", grupoQuadro + "1"));
                }

                try
                {
                    ValidarTotalAcoes(item.QuantidadeAcoesOrdinarias, item.QuantidadeAcoesPreferenciais, item.QuantidadeTotalAcoes);
                }
                catch (Exception ex)
                {
                    lstTipoErro.Add(new Validador(ex.Message,
                                           gruQuaCamSubCamNeg.RetornaExcecao(grupoQuadro + "7",
                                                       TipoVerificacaoErro.QuantidadeRegistro),
                       "CapitalSocial", grupoQuadro + "7"));

                }

                #region validando classes acoes

                decimal quantidadeAcaoPreferencial = new decimal();

                foreach (CapitalSocialPorClasse capClasse in item.CapitaisSocialPorClasse)
                {
                    try
                    {
                        // Checks each class row against its own record's rows for a negative id, a
                        // negative code or a duplicate class.
                        ValidarCapitalSocialPorClasse(item, capClasse);
                    }
                    catch (Exception ex)
                    {
                        lstTipoErro.Add(new Validador(ex.Message,
                                                gruQuaCamSubCamNeg.RetornaExcecao(grupoQuadro + "8",
                                                            TipoVerificacaoErro.QuantidadeRegistro),
                            "CapitalSocial", grupoQuadro + "8"));
                    }
                }

                // Sums the class quantities as a decimal. Example: rows of 100 and 300 against 350
                // preferred shares add the "8_2" error; a record with no class rows is not
                // checked.
                item.CapitaisSocialPorClasse.ForEach((member) => quantidadeAcaoPreferencial += member.QuantidadeAcoes);

                if (item.CapitaisSocialPorClasse.Count > 0 && quantidadeAcaoPreferencial != item.QuantidadeAcoesPreferenciais)
                {
                    lstTipoErro.Add(new Validador("QTDE_ACOES_PREFERENCIAIS_DIREFENTE_TOTAL_ACOES_POR_CLASSE",
                                            gruQuaCamSubCamNeg.RetornaExcecao(grupoQuadro + "8_2",
                                                        TipoVerificacaoErro.QuantidadeRegistro),
                        "CapitalSocial", grupoQuadro + "8_2"));
                }

                #endregion

                #region validando titulos e acoes

                // Each convertible title is checked for required text and length; each failure
                // adds one error.
                foreach (TituloConversaoAcao titulosConvesaoAcao in item.TitulosConversaoAcao)
                {
                    try
                    {
                        ValidarTituloConversaoAcao(titulosConvesaoAcao);
                    }
                    catch (Exception ex)
                    {
                        lstTipoErro.Add(new Validador(ex.Message,
                                                gruQuaCamSubCamNeg.RetornaExcecao(grupoQuadro + "9",
                                                            TipoVerificacaoErro.QuantidadeRegistro),
                            "CapitalSocial", grupoQuadro + "8"));
                    }
                }
            }

            #endregion

            return lstTipoErro;
        }

        /// <summary>
        /// Asks the data layer directly for the row count of any document number, without touching
        /// the cached lists.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (CapitalSocialDados objDados = new CapitalSocialDados(Database, ASSINATURA_CAPITAL_SOCIAL))
                {
                    return objDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged, with its stack trace.
                throw;
            }
        }

        #endregion
    }
}
