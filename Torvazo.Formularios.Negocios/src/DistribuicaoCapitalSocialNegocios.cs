/*
 * Business rules for a document's capital stock distribution: one main record plus a list of share
 * classes (ClasseAcoes) that a grid edits. Data is keyed by the document's sequential number held
 * in _documento. Reads go through Selecionar into the in-memory list _lsClasseAcoesCorrente, and
 * grid methods change that list. SalvarInformacoes then writes the main record and replaces every
 * stored share class for the document with the list's contents. The class also validates field
 * values and cross-totals, copies data between documents, imports and exports XML, and collects
 * validation errors for display. A document must be supplied through a constructor before any
 * method that reads or writes data is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using System.IO;
using Torvazo.Formularios.Negocios.Validacoes;
using MetroFramework;
using System.Transactions;
using Torvazo.Formularios.FerramentasSQL;

namespace Torvazo.Formularios.Negocios
{
    public class DistribuicaoCapitalSocialNegocios : NegociosBase, Negocios.Interfaces.IDistribuicaoCapitalSocialNegocios
    {
        /// <summary>
        /// Document whose NumeroSequencialDocumento keys every read, write and pending-status
        /// update; ImportarXml replaces it with the import target.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Reassigned by the using blocks in Atualizar, Excluir, Salvar and Selecionar, each of
        /// which creates a fresh instance before using it.
        /// </summary>
        private DistribuicaoCapitalSocialDados _distribuicaoCapitalSocialDados;
        /// <summary>
        /// Signature passed to the main-record data object; ASSINATURA_CLASSE below goes to the
        /// share-class data object instead.
        /// </summary>
        private const String ASSINATURA = "730F0201-046C-479a-BE86-E7FDC3D63EE3";
        private const String ASSINATURA_CLASSE = "B619AAFF-B0BD-40dc-93F3-FE29057F2332";
        /// <summary>
        /// Appended after a backslash to a folder path by ExportarXml and ImportarXml.
        /// </summary>
        private const String NOME_ARQUIVO_XML = "DistribuicaoCapitalSocial.xml";
        /// <summary>
        /// Grid working list; stays null until PopularListasGrid, the ListaClassesAcoes setter or
        /// SalvarInformacoes assigns it, and the grid methods assume it is set.
        /// </summary>
        private IList<ClasseAcoes> _lsClasseAcoesCorrente;

        /// <summary>
        /// Passing true loads the saved record and its share classes straight away, so the grid
        /// list is ready for the grid methods.
        /// </summary>
        public DistribuicaoCapitalSocialNegocios(Documento documento, bool chamadaDistribuicaoCapitalSocialApresentacao)
        {
            _documento = documento;
            _distribuicaoCapitalSocialDados = new DistribuicaoCapitalSocialDados(Database, ASSINATURA);

            if (chamadaDistribuicaoCapitalSocialApresentacao)
            {
                PopularListasGrid();
            }
        }

        /// <summary>
        /// Leaves the grid list null; callers either set ListaClassesAcoes or rely on
        /// SalvarInformacoes falling back to the record's own list.
        /// </summary>
        public DistribuicaoCapitalSocialNegocios(Documento documento)
        {
            _documento = documento;

            _distribuicaoCapitalSocialDados = new DistribuicaoCapitalSocialDados(Database,ASSINATURA);
        }

        /// <summary>
        /// Leaves the document, data object and list null, so only methods that touch none of them,
        /// such as the string validators, can run on an instance built this way.
        /// </summary>
        public DistribuicaoCapitalSocialNegocios()
        {

        }

        public IList<ClasseAcoes> ListaClassesAcoes
        {
            get { return _lsClasseAcoesCorrente; }
            set { _lsClasseAcoesCorrente = value; }
        }

        /// <summary>
        /// Linear search that matches on class code plus document number rather than on reference,
        /// e.g. looking up class B of document 5 in [A/5, B/5] returns 1; returns -1 when nothing
        /// matches.
        /// </summary>
        private Int32 ObterIndiceRegistro(IList<ClasseAcoes> lsClasseAcoes, ClasseAcoes classeAcoes)
        {
            for (Int32 i = 0; i < lsClasseAcoes.Count; i++)
            {
                ClasseAcoes item = lsClasseAcoes[i] as ClasseAcoes;

                if (item.ClasseAcao == classeAcoes.ClasseAcao && item.Documento.NumeroSequencialDocumento == classeAcoes.Documento.NumeroSequencialDocumento)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Falls back to an empty list when there is no record or no classes, so
        /// AdicionarRegistroGrid can append without a null check.
        /// </summary>
        private void PopularListasGrid()
        {
            DistribuicaoCapitalSocial distribuicaoCapitalSocial = Selecionar(true);

            if (distribuicaoCapitalSocial != null && distribuicaoCapitalSocial.LsClasseAcoes != null)
            {
                _lsClasseAcoesCorrente = distribuicaoCapitalSocial.LsClasseAcoes;
            }
            else
                _lsClasseAcoesCorrente = new List<ClasseAcoes>();
        }

        /// <summary>
        /// Version resolution: the version recorded in the document's ControlesDominio for
        /// tipoDominio wins; otherwise the latest version is fetched from VersaoDominioNegocios.
        /// The details come back in the configured language.
        /// </summary>
        private IList<DetalheDominio> ListarDominios(TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, Int32 versaoDominioRecursivo, Int16 opcaoDominioRecursivo)
        {
            Int32 versaoDominio = 0;

            ControleDominio controleDominioTipo = null;

            controleDominioTipo = _documento.ControlesDominio.Find(cd => cd.CodigoDominio == (Int32)tipoDominio);

            if (controleDominioTipo == null)
            {
                VersaoDominio versaoDominioTipo = new VersaoDominio();
                VersaoDominioNegocios versaoDominioTipoNegocios = new VersaoDominioNegocios();

                versaoDominioTipo = versaoDominioTipoNegocios.SelecionarUltimaVersao(tipoDominio);

                versaoDominio = versaoDominioTipo.NumeroVersaoDominio;
            }
            else
                versaoDominio = controleDominioTipo.NumeroVersaoDominio;

            // Zero means the recursive domain reuses the main domain's version; ListarClasseAcao
            // passes 1, so there the recursive version stays 1.
            if (versaoDominioRecursivo == 0)
            {
                versaoDominioRecursivo = versaoDominio;
            }
            DominioNegocios dominioNegocios = new DominioNegocios();
            IList<DetalheDominio> ldetalheDominio = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, versaoDominio, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominioRecursivo);

            return ldetalheDominio;
        }

        /// <summary>
        /// Builds a new list holding the same ClasseAcoes references: adding to or removing from
        /// the result leaves the grid list alone, but editing an item changes it in both.
        /// </summary>
        public IList<ClasseAcoes> ListarValoresCorrentes()
        {
            List<ClasseAcoes> lsClasseAcoes = new List<ClasseAcoes>();

            for (int i = 0; i < _lsClasseAcoesCorrente.Count; i++)
            {
                lsClasseAcoes.Add(_lsClasseAcoesCorrente[i]);
            }

            return lsClasseAcoes;
        }

        /// <summary>
        /// Index -1 appends the row; any other index overwrites that position in the grid list,
        /// after the key-based duplicate check.
        /// </summary>
        public void AdicionarRegistroGrid(ClasseAcoes classeAcoes, int index)
        {
            try
            {

                Int32 indiceItemGridExistente = ObterIndiceRegistro(_lsClasseAcoesCorrente, classeAcoes);

                // A key already present at another position is rejected: editing row 2 so it
                // matches row 0 gives 0 != 2 and throws REGISTRO_DUPLICADO, while re-saving row 0
                // unchanged gives 0 == 0 and is allowed.
                if (indiceItemGridExistente != -1 && indiceItemGridExistente != index)
                    throw new global::Torvazo.Formularios.Excecoes.ParametroInvalidoExcecao("REGISTRO_DUPLICADO");

                if (indiceItemGridExistente != -1 && index < 0)
                    throw new global::Torvazo.Formularios.Excecoes.ParametroInvalidoExcecao("REGISTRO_DUPLICADO");

                if (index == -1)
                {
                    _lsClasseAcoesCorrente.Add(classeAcoes);
                }
                else
                {
                    _lsClasseAcoesCorrente[index] = classeAcoes;
                }
            }
            catch (global::Torvazo.Formularios.Excecoes.ParametroInvalidoExcecao pex)
            {
                throw pex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// List Remove matches through the type's Equals, not the class-code/document key used by
        /// ObterIndiceRegistro; when nothing matches, the list is left unchanged.
        /// </summary>
        public void RemoverRegistroGrid(ClasseAcoes classeAcoes)
        {
            _lsClasseAcoesCorrente.Remove(classeAcoes);
        }

        /// <summary>
        /// Three rules in order: the value is mandatory, it parses as a double under the current
        /// culture, and ValidarValorInteiro accepts it. For example, "abc" fails the parse with
        /// VALOR_INVALIDO and an empty string fails with CAMPO_OBRIGATORIO.
        /// </summary>
        public void ValidarValoresQuantidade(string valores)
        {
            if (!ValidacaoFormularioBase.ValidarCampoVazioOuNulo(valores))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            double d;

            try
            {
                d = Convert.ToDouble(valores);
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }

            if (!(ValidacaoFormularioBase.ValidarValorInteiro(d)))
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// Every failure, including the explicit throw for an out-of-range percentage, lands in the
        /// catch and becomes VALOR_INVALIDO; there is no separate required-field message here.
        /// </summary>
        public void ValidarValoresPercentuais(string valores)
        {
            try
            {
                double d = Convert.ToDouble(valores);

                if (!(ValidacaoFormularioBase.ValidarCampoValorPercentual(d)))
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
            catch (Exception)
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        /// <summary>
        /// Mask characters are stripped first, so an untouched mask such as "__/__/____" reduces to
        /// empty and reports CAMPO_OBRIGATORIO. Text that Convert.ToDateTime cannot parse throws
        /// its own FormatException instead of ValorInvalidoExcecao.
        /// </summary>
        public void ValidarData(string data)
        {
            if (data.Replace("/", "").Replace("_", "").Trim() == string.Empty)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            if (Convert.ToDateTime(data) == DateTime.MinValue)
            {
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        /// <summary>
        /// Sums QuantidadeAcoes over the record's class list, falling back to the grid list. With
        /// 1000 preferred shares, classes 600 + 400 pass and 600 + 300 = 900 fails. An empty or
        /// all-zero class list sums to 0 and skips the comparison.
        /// </summary>
        public void ValidarQuantidadeAcoesPreferenciais(DistribuicaoCapitalSocial _distribuicaoCapitalSocial)
        {           
            IList<ClasseAcoes> lsClasseAcoes; 
            if (_distribuicaoCapitalSocial.LsClasseAcoes != null)
            {
                lsClasseAcoes = _distribuicaoCapitalSocial.LsClasseAcoes;
            }
            else if (_lsClasseAcoesCorrente != null)
            {
                lsClasseAcoes = _lsClasseAcoesCorrente;
            }
            else
                throw new ParametroInvalidoExcecao("VALOR_INVALIDO");

            double somaAcoesPreferenciais = 0.0;

            foreach (ClasseAcoes classeAcao in lsClasseAcoes)
            {
                somaAcoesPreferenciais = somaAcoesPreferenciais + classeAcao.QuantidadeAcoes;
            }

            if (_distribuicaoCapitalSocial.QuantidadeAcoesPreferenciais != somaAcoesPreferenciais && somaAcoesPreferenciais != 0.0)
                throw new ParametroInvalidoExcecao("A_SOMA_DAS_CLASSES_DE_ACOES_PREFERENCIAIS_NAO_CONFEREM_COM_A_QUANTIDADE_ACOES_PREFERENCIAIS");
        }

        /// <summary>
        /// Exact equality check, e.g. 60 ordinary plus 40 preferred against a total of 100.
        /// </summary>
        public void ValidarPercentuaisOrdPrefVsTotal(DistribuicaoCapitalSocial _distribuicaoCapitalSocial)
        {
            if (_distribuicaoCapitalSocial.PercentualAcoesOrdinarias + _distribuicaoCapitalSocial.PercentualAcoesPreferenciais != _distribuicaoCapitalSocial.PercentualTotalAcoes)
            {
                throw new ParametroInvalidoExcecao("%_TOTAL_ACOES_DIFERENTE_SOMATORIO_%_ACOES_ORDINARIAS_MAIS_%_ACOES_PREFERENCIAIS");
            }
        }

        /// <summary>
        /// Exact equality check, e.g. 700 ordinary plus 300 preferred must equal a total of 1000.
        /// </summary>
        public void ValidarQuantidadesOrdPrefVsTotal(DistribuicaoCapitalSocial _distribuicaoCapitalSocial)
        {
            if (_distribuicaoCapitalSocial.QuantidadeAcoesOrdinarias + _distribuicaoCapitalSocial.QuantidadeAcoesPreferenciais != _distribuicaoCapitalSocial.QuantidadeTotalAcoes)
            {
                throw new ParametroInvalidoExcecao("QTD_TOTAL_ACOES_DIFERENTE_SOMATORIO_ACOES_ORDINARIAS_MAIS_ACOES_PREFERENCIAIS");
            }
        }

        /// <summary>
        /// Share-class options linked recursively to the DistribuicaoCapitalSocial domain with
        /// recursive version 1 and option 2; see ListarDominios for how the main version is chosen.
        /// </summary>
        public IList<DetalheDominio> ListarClasseAcao()
        {
            return ListarDominios(TipoDominio.ClasseAcoes, TipoDominio.DistribuicaoCapitalSocial, 1, (Int16)2);
        }

        /// <summary>
        /// Reloads the domain list on every call. CodigoOpcao must exist in it, because otherwise
        /// Find returns null and reading DescricaoOpcaoDominio throws NullReferenceException.
        /// </summary>
        public string ObterDescricaoClasseAcao(int CodigoOpcao)
        {
            List<DetalheDominio> lista = new List<DetalheDominio>(ListarClasseAcao());

            return lista.Find(dd => dd.Dominio.CodigoOpcao == CodigoOpcao).DescricaoOpcaoDominio;
        }

        /// <summary>
        /// Inclusao picks insert (Salvar) or update (Atualizar), each in its own transaction scope.
        /// After that, the share-class delete and re-insert run outside those scopes.
        /// </summary>
        public void SalvarInformacoes(DistribuicaoCapitalSocial distribuicaoCapitalSocial, bool Inclusao)
        {
            ClasseAcoesNegocios classeAcoesNegocio = new ClasseAcoesNegocios(_documento);
            
            if (Inclusao)
            {
                Salvar(distribuicaoCapitalSocial);
            }
            else
            {
                Atualizar(distribuicaoCapitalSocial);
            }

            // Deleting every stored class for the document before re-saving the list makes storage
            // match the list exactly, so rows removed in the grid disappear.
            classeAcoesNegocio.Excluir(_documento.NumeroSequencialDocumento);

            // When no grid list was loaded, as on the import path, the record's own list becomes
            // the grid list and is what gets saved.
            if (_lsClasseAcoesCorrente == null)
            {
                _lsClasseAcoesCorrente = distribuicaoCapitalSocial.LsClasseAcoes;
            }

            foreach (ClasseAcoes classe in _lsClasseAcoesCorrente)
            {                
                classeAcoesNegocio.Salvar(classe);
            }
        }

        public Int32 ObterIndiceClasseAcoes(ClasseAcoes classeAcoes)
        {
            return ObterIndiceRegistro(_lsClasseAcoesCorrente, classeAcoes);
        }

        /// <summary>
        /// indice must be a valid position in the grid list.
        /// </summary>
        public ClasseAcoes ObterCLasseAcoesGrid(Int32 indice)
        {
            return _lsClasseAcoesCorrente[indice];
        }

        /// <summary>
        /// Requires the grid list to have been set; it does not treat null as empty.
        /// </summary>
        public bool ListaCorrenteVazia()
        {
            return _lsClasseAcoesCorrente.Count == 0;
        }

        /// <summary>
        /// Copies the old document's record and share classes onto the new document number and
        /// leaves the old rows in place. It calls the data layer directly, so no TransactionScope
        /// is opened and AtualizarPendenciaDocumento is not called.
        /// </summary>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (DistribuicaoCapitalSocialDados distribuicaoCapitalSocialDados = new DistribuicaoCapitalSocialDados(Database, ASSINATURA))
            using (ClasseAcoesDados classeAcoesDados = new ClasseAcoesDados(Database, ASSINATURA_CLASSE))
            {
                DistribuicaoCapitalSocial record = distribuicaoCapitalSocialDados.Selecionar(numeroSequencialDocumentoAntigo);

                if (record != null)
                {
                    // Renumbering before Salvar makes the save target the new document.
                    record.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    distribuicaoCapitalSocialDados.Salvar(record);
                    // Share classes are read separately by the old number, then each one is
                    // renumbered and saved under the new document.
                    record.LsClasseAcoes.AddRange(classeAcoesDados.ListarClasseAcoes(numeroSequencialDocumentoAntigo));

                    foreach (ClasseAcoes cAcoes in record.LsClasseAcoes)
                    {
                        cAcoes.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                        classeAcoesDados.Salvar(cAcoes);
                    }
                }
            }
        }

        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (DistribuicaoCapitalSocialDados distribuicaoCapitalSocialDados = new DistribuicaoCapitalSocialDados(Database, ASSINATURA))
                {
                    return distribuicaoCapitalSocialDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// TransactionScopeOption.Required joins an ambient transaction or starts one. If the
        /// update or the pending-status change throws, Complete is skipped and the scope rolls back
        /// when disposed.
        /// </summary>
        public void Atualizar(Entidades.DistribuicaoCapitalSocial distribuicaoCapitalSocial)
        {
            using (TransactionScope transacao = new TransactionScope(TransactionScopeOption.Required))
            {
                using (_distribuicaoCapitalSocialDados = new DistribuicaoCapitalSocialDados(Database,ASSINATURA))
                {
                    _distribuicaoCapitalSocialDados.Atualizar(distribuicaoCapitalSocial);

                    // Takes the number from _documento, whereas Salvar takes it from the entity's
                    // own Documento.
                    AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);

                    transacao.Complete();
                }
            }
        }

        /// <summary>
        /// Null input does nothing. Otherwise share classes are deleted first, then the main
        /// record, then the document is flagged, all inside one scope that completes only if every
        /// step succeeds.
        /// </summary>
        public void Excluir(Entidades.DistribuicaoCapitalSocial distribuicaoCapitalSocial)
        {
            if (distribuicaoCapitalSocial != null)
            {
                using (TransactionScope transacao = new TransactionScope(TransactionScopeOption.Required))
                {
                    if (distribuicaoCapitalSocial.LsClasseAcoes != null)
                    {
                        foreach (Entidades.ClasseAcoes classeAcoes in distribuicaoCapitalSocial.LsClasseAcoes)
                        {
                            ClasseAcoesNegocios classeAcoesNegocios = new ClasseAcoesNegocios(_documento);

                            classeAcoesNegocios.Excluir(classeAcoes);
                        }
                    }

                    using (_distribuicaoCapitalSocialDados = new DistribuicaoCapitalSocialDados(Database,ASSINATURA))
                    {
                        _distribuicaoCapitalSocialDados.Excluir(distribuicaoCapitalSocial);
                    }

                    AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);

                    transacao.Complete();
                }
            }
        }

        /// <summary>
        /// The data object is disposed before the pending-status update, but both steps sit in the
        /// same scope, so a failure in either prevents Complete.
        /// </summary>
        public void Salvar(Entidades.DistribuicaoCapitalSocial distribuicaoCapitalSocial)
        {
            using (TransactionScope transacao = new TransactionScope(TransactionScopeOption.Required))
            {
                using (_distribuicaoCapitalSocialDados = new DistribuicaoCapitalSocialDados(Database, ASSINATURA))
                {
                    _distribuicaoCapitalSocialDados.Salvar(distribuicaoCapitalSocial);
                }

                AtualizarPendenciaDocumento(true, false, distribuicaoCapitalSocial.Documento.NumeroSequencialDocumento);

                transacao.Complete();
            }
        }

        /// <summary>
        /// Returns null when the document has no record. Otherwise the share classes come from
        /// ClasseAcoesNegocios.Listar and go into a fresh list that replaces any list set by the
        /// data layer.
        /// </summary>
        public Entidades.DistribuicaoCapitalSocial Selecionar(bool Agregado)
        {
            Entidades.DistribuicaoCapitalSocial distribuicaoCapitalSocial = new Entidades.DistribuicaoCapitalSocial();

            using (_distribuicaoCapitalSocialDados = new DistribuicaoCapitalSocialDados(Database, ASSINATURA))
            {
                distribuicaoCapitalSocial = _distribuicaoCapitalSocialDados.Selecionar(_documento.NumeroSequencialDocumento);

                if (distribuicaoCapitalSocial != null)
                {
                    ClasseAcoesNegocios classeAcoesNegocios = new ClasseAcoesNegocios(_documento);

                    distribuicaoCapitalSocial.LsClasseAcoes = new List<Entidades.ClasseAcoes>();
                    distribuicaoCapitalSocial.LsClasseAcoes.AddRange(classeAcoesNegocios.Listar());
                }
            }

            return distribuicaoCapitalSocial;
        }

        /// <summary>
        /// Nothing is written when the document has no record.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo += "\\" + NOME_ARQUIVO_XML;
            DistribuicaoCapitalSocial distribuicaoCapitalSocial = new DistribuicaoCapitalSocial();
            distribuicaoCapitalSocial = Selecionar(true);

            if (distribuicaoCapitalSocial != null)
            {
                Serializador.SerializarXml<DistribuicaoCapitalSocial>(distribuicaoCapitalSocial, caminhoArquivo);
            }
        }

        /// <summary>
        /// A path without ".xml" is treated as a folder, e.g. "exp" becomes
        /// "exp\DistribuicaoCapitalSocial.xml". parametros[0] must hold the target document number.
        /// A missing file is skipped silently, and the method returns null in every case.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo += "\\" + NOME_ARQUIVO_XML;

            if (File.Exists(caminhoArquivo))
            {
                DistribuicaoCapitalSocial distribuicaoCapitalSocial = null;
                // A number outside the Int32 range makes Int32.Parse throw OverflowException.
                Int32 numeroSequencialDocumento = Int32.Parse(parametros[0].ToString(), Idioma.Cultura);

                DocumentoNegocios documentoNegocios = new DocumentoNegocios();

                // Replacing _documento points SalvarInformacoes and the ClasseAcoesNegocios it
                // creates at the import target.
                _documento = documentoNegocios.Selecionar(Convert.ToInt64(numeroSequencialDocumento));

                try
                {
                    distribuicaoCapitalSocial = Serializador.DeserializarXml<DistribuicaoCapitalSocial>(caminhoArquivo);

                    if (distribuicaoCapitalSocial != null)
                    {
                        // Renumbering the record and every class attaches the imported data to the
                        // target document instead of the one it was exported from.
                        distribuicaoCapitalSocial.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;

                        foreach (ClasseAcoes classeAcoes in distribuicaoCapitalSocial.LsClasseAcoes)
                        {
                            classeAcoes.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                        }

                        // Always inserts. If this instance already holds a grid list, that list is
                        // saved instead of the deserialized classes.
                        SalvarInformacoes(distribuicaoCapitalSocial, true);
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

            return null;
        }

        /// <summary>
        /// Deletes the target's share classes and main record before importing, so the import
        /// replaces data instead of merging. These deletes are not undone if the file is missing or
        /// the import fails.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            ClasseAcoesDados classeAcoesDados = new ClasseAcoesDados(Database, ASSINATURA_CLASSE);

            classeAcoesDados.Excluir(numeroSequencialDocto);

            Entidades.DistribuicaoCapitalSocial dados = new Entidades.DistribuicaoCapitalSocial();
            // Only the document number is set, because it is the key the delete uses.
            dados.Documento.NumeroSequencialDocumento = numeroSequencialDocto;

            DistribuicaoCapitalSocialDados distribuicaoCapitalSocialDados = new DistribuicaoCapitalSocialDados(Database,ASSINATURA);

            distribuicaoCapitalSocialDados.Excluir(dados);

            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Each field check is wrapped in its own try/catch, so every failure is collected instead
        /// of stopping at the first. The numeric suffix added to SecaoForm locates the field: 1–4,
        /// 6–11, and 14 shared by both cross-total checks.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> lsValidador = new List<Validador>();
            Validador validador = null;

            DistribuicaoCapitalSocial distribuicaoCapitalSocial = Selecionar(true);

            String SecaoForm = String.Empty;

            ArvoreGrupoQuadroCampoSubCampoNegocios arvoreGrupoQuadroCampniegocios = new ArvoreGrupoQuadroCampoSubCampoNegocios();
            SecaoForm = arvoreGrupoQuadroCampniegocios.SelecionarDadosGrupoQuadro(_documento.NumeroSequencialDocumento, _documento.CodigoTipoDocumento , "FormularioDistribuicaoCapitalSocial");

            GrupoQuadroCampoNegocios grupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(SecaoForm, _documento.NumeroSequencialDocumento);

            // Throws and immediately catches so that the entry carries the exception's message;
            // the entry uses the cursor error type and a fixed label where the other entries pass
            // a stack trace.
            if (distribuicaoCapitalSocial == null)
            {                
                try
                {
                    throw new ValorInvalidoExcecao("NENHUM_REGISTRO_CADASTRADO");
                }
                catch (Exception ex)
                {                    
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.cursor), "DistribuicaoCapitalSocial", SecaoForm);
                    lsValidador.Add(validador);
                }
            }
            else
            {
                try
                {
                    // Numeric fields are turned to text and parsed back by the string validators,
                    // both under the current culture.
                    ValidarValoresQuantidade(distribuicaoCapitalSocial.QuantidadeAcionistasPessoaFisica.ToString());
                }
                catch (ValorInvalidoExcecao ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "1");
                    lsValidador.Add(validador);
                }
                catch (Exception ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "1");
                    lsValidador.Add(validador);
                }
                try
                {
                    ValidarValoresQuantidade(distribuicaoCapitalSocial.QuantidadeAcionistasPessoaJuridica.ToString());
                }
                catch (ValorInvalidoExcecao ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "2");
                    lsValidador.Add(validador);
                }
                catch (Exception ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "2");
                    lsValidador.Add(validador);
                }
                try
                {
                    ValidarValoresQuantidade(distribuicaoCapitalSocial.QuantidadeInvestidoresInstitucionais.ToString());
                }
                catch (ValorInvalidoExcecao ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "3");
                    lsValidador.Add(validador);
                }
                catch (Exception ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "3");
                    lsValidador.Add(validador);
                }
                try
                {
                    // The yyyy-MM-dd format has no '/' mask, so the emptiness check never fires
                    // here. A default date formats as "0001-01-01", parses back to
                    // DateTime.MinValue and reports CAMPO_OBRIGATORIO.
                    ValidarData(distribuicaoCapitalSocial.UltimaAssembleia.ToString("yyyy-MM-dd"));
                }
                catch (ValorInvalidoExcecao ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "4");
                    lsValidador.Add(validador);
                }
                catch (Exception ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "4");
                    lsValidador.Add(validador);
                }
                try
                {
                    ValidarValoresQuantidade(distribuicaoCapitalSocial.QuantidadeAcoesOrdinarias.ToString());
                }
                catch (ValorInvalidoExcecao ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "6");
                    lsValidador.Add(validador);
                }
                catch (Exception ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "6");
                    lsValidador.Add(validador);
                }
                try
                {
                    ValidarValoresPercentuais(distribuicaoCapitalSocial.PercentualAcoesOrdinarias.ToString());
                }
                catch (ValorInvalidoExcecao ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "7");
                    lsValidador.Add(validador);
                }
                catch (Exception ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "7");
                    lsValidador.Add(validador);
                }
                try
                {
                    ValidarValoresQuantidade(distribuicaoCapitalSocial.QuantidadeAcoesPreferenciais.ToString());
                }
                catch (ValorInvalidoExcecao ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "8");
                    lsValidador.Add(validador);
                }
                catch (Exception ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "8");
                    lsValidador.Add(validador);
                }
                try
                {
                    ValidarValoresPercentuais(distribuicaoCapitalSocial.PercentualAcoesPreferenciais.ToString());
                }
                catch (ValorInvalidoExcecao ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace,  SecaoForm + "9");
                    lsValidador.Add(validador);
                }
                catch (Exception ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "9");
                    lsValidador.Add(validador);
                }
                try
                {
                    ValidarValoresQuantidade(distribuicaoCapitalSocial.QuantidadeTotalAcoes.ToString());
                }
                catch (ValorInvalidoExcecao ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "10");
                    lsValidador.Add(validador);
                }
                catch (Exception ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "10");
                    lsValidador.Add(validador);
                }
                try
                {
                    ValidarValoresPercentuais(distribuicaoCapitalSocial.PercentualTotalAcoes.ToString());
                }
                catch (ValorInvalidoExcecao ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "11");
                    lsValidador.Add(validador);
                }
                catch (Exception ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace,SecaoForm + "11");
                    lsValidador.Add(validador);
                }
                try
                {
                    // Selecionar always sets LsClasseAcoes on a loaded record, so this check sums
                    // the stored classes rather than the grid list.
                    ValidarQuantidadeAcoesPreferenciais(distribuicaoCapitalSocial);
                }
                catch (ParametroInvalidoExcecao ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "14");
                    lsValidador.Add(validador);
                }
                catch (Exception ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "14");
                    lsValidador.Add(validador);
                }

                try
                {
                    ValidarQuantidadesOrdPrefVsTotal(distribuicaoCapitalSocial);
                }
                catch (ParametroInvalidoExcecao ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "14");
                    lsValidador.Add(validador);
                }
                catch (Exception ex)
                {
                    validador = new Validador(ex.Message, grupoQuadroCampoNegocios.RetornaExcecao(SecaoForm, TipoVerificacaoErro.calculo), ex.StackTrace, SecaoForm + "14");
                    lsValidador.Add(validador);
                }

                // Share-class errors are appended after this form's own errors, and only when a
                // record exists.
                ClasseAcoesNegocios classeAcoesNegocios = new ClasseAcoesNegocios(_documento);
                IList<Validador> classeAcoesValidador = classeAcoesNegocios.VerificarErros();

                foreach (Validador val in classeAcoesValidador)
                {
                    lsValidador.Add(val);
                }
            }

            // An empty list means no errors were found.
            return lsValidador;
        }
    }
}
