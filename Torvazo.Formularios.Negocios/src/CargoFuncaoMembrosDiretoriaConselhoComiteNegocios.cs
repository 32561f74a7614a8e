/*
 * Keeps one position record for a member of a board, council or committee, validating each field
 * as the screen assigns it and tracking whether anything changed. Each Atribuir method compares
 * the incoming value with the held entity to set HouveAlteracao, then validates and stores it, and
 * the two date setters skip the tracking while CarregamentoInicial is true. The save paths create
 * a CargoFuncaoMembrosDiretoriaConselhoComiteDados per call with Database and ASSINATURA, and most
 * of them then call AtualizarPendenciaDocumento for the document. The list overload of Salvar
 * first deletes stored rows that the list no longer contains. Member and directorate lists come
 * from two helper business objects built on the same document, and XML import deserializes a
 * record, rebinds it to a document number and saves it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Negocios
{   
    /// <summary>
    /// Classe de regras de negócio de Cargo/Função dos Membros da Diretoria/Conselho de Administração/Comitê de Auditoria
    /// </summary>
    [Serializable()]
    public class CargoFuncaoMembrosDiretoriaConselhoComiteNegocios : NegociosBase
    {
        #region Constantes

        /// <summary>
        /// Passed with Database to every data object for this table, while
        /// ASSINATURA_FORMULARIO_CAD goes only to the registration form data object read during
        /// election date checks.
        /// </summary>
        private const string ASSINATURA = "6EDB8234-D9D4-4c85-8116-04DB70412C39";
        private const string ASSINATURA_FORMULARIO_CAD = "E3BC677D-5911-4605-9B25-D00338E37E50";
        /// <summary>
        /// Used as the file name whenever export or import receives a folder instead of a file
        /// path.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "CargoFuncaoMembrosDiretoriaConselhoComiteNegocios.xml";

        #endregion Constantes

        #region Campos

        private CargoFuncaoMembrosDiretoriaConselhoComite _cargo;
        private MembrosDiretoriaConselhoComiteNegocios _membrosNegocios;
        private DiretoriaConselhoComiteNegocios _diretoriaNegocios;
        /// <summary>
        /// Set by the Atribuir methods when a value differs, and cleared only by the parameterless
        /// and list overloads of Salvar after they finish.
        /// </summary>
        private bool _houveAlteracao = false;
        /// <summary>
        /// Read only by AtribuirDataEleicao and AtribuirDataPosse, so the other setters still flag
        /// changes while loading.
        /// </summary>
        private bool _carregamentoInicial = false;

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

        #region Construtores

        /// <summary>
        /// The entity and both helper business objects start from the same Documento, and
        /// AtribuirDocumento later replaces only the entity's copy.
        /// </summary>
        public CargoFuncaoMembrosDiretoriaConselhoComiteNegocios(Documento documento)
        {
            _cargo = new CargoFuncaoMembrosDiretoriaConselhoComite();
            _cargo.Documento = documento;
            _membrosNegocios = new MembrosDiretoriaConselhoComiteNegocios(documento);
            _diretoriaNegocios = new DiretoriaConselhoComiteNegocios(documento);
        }

        #endregion

        #region Métodos

        #region Atribuições

        /// <summary>
        /// A null argument is ignored and the current document is kept.
        /// </summary>
        public void AtribuirDocumento(Documento doc)
        {
            if (doc != null)
                _cargo.Documento = doc;
        }

        public void AtribuirMembrosDiretoria(MembrosDiretoriaConselhoComite membro)
        {
            
            // The comparison runs before the zero check, so a member numbered 0 still flags a
            // change and then throws without being stored.
            if (_cargo.MembrosDiretoria.NumeroMembroDiretoria != membro.NumeroMembroDiretoria)
            {
                _houveAlteracao = true;
            }

            if (membro.NumeroMembroDiretoria == 0)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            _cargo.MembrosDiretoria = membro;
        }

        public void AtribuirDiretoriaComite(DiretoriaConselhoComite diretoria)
        {
            // A directorate that is still null counts as a change.
            if (_cargo.DiretoriaConselhoComite == null || _cargo.DiretoriaConselhoComite.NumeroDiretoriaConselhoComite != diretoria.NumeroDiretoriaConselhoComite)
            {
                _houveAlteracao = true;
            }
            if (diretoria.NumeroDiretoriaConselhoComite == 0)
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            _cargo.DiretoriaConselhoComite = diretoria;
        }

        public void AtribuirDescricaoCargoFuncao(String descricaoCargo)
        {
            // Trimming comes before the comparison, so " Diretor " against a stored "Diretor"
            // flags no change.
            descricaoCargo = descricaoCargo.Trim();

            if (_cargo.DescricaoCargoFuncao != descricaoCargo)
            {
                _houveAlteracao = true;
            }
                

            if (String.IsNullOrEmpty(descricaoCargo))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            // The 100-character limit applies to the trimmed text.
            if (descricaoCargo.Length > 100)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");

            _cargo.DescricaoCargoFuncao = descricaoCargo;
        }

        public void AtribuirDataEleicao(String dataEleicao)
        {
            // Removing the slashes lets an empty masked field such as "  /  /    " count as blank,
            // which sends it to the else branch.
            if (dataEleicao.Replace("/", "").Trim() != "")
            {
                DateTime data;
                data = new DateTime();

                try
                {
                    // The text is parsed with Idioma.Cultura, and any parse failure is reported as
                    // DATA_INVALIDA.
                    data = DateTime.Parse(dataEleicao, Idioma.Cultura);
                }
                catch (Exception ex)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }

                // While loading, the parsed date is stored without flagging a change.
                if (!_carregamentoInicial)
                {
                    if (_cargo.DataEleicao != data)
                    {
                        _houveAlteracao = true;
                    }
                }

                _cargo.DataEleicao = data;

                // A value equal to default(DateTime) is already stored on the entity when this
                // throws.
                if (_cargo.DataEleicao == default(DateTime))
                {
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
                } 
                
                // The document is read again by its sequence number and replaces the entity's
                // Documento before the registration form of the same document is looked up.
                DocumentoNegocios docNeg = new DocumentoNegocios(_cargo.Documento.NumeroSequencialDocumento);
                _cargo.Documento = docNeg.Selecionar(_cargo.Documento.NumeroSequencialDocumento);

                FormularioCadastralDados formCadDados = new FormularioCadastralDados(Database, ASSINATURA_FORMULARIO_CAD);
                FormularioCadastral formulario = new FormularioCadastral();

                formulario = formCadDados.Selecionar(_cargo.Documento.NumeroSequencialDocumento);

                if (formulario != null)
                {
                    // The election must come strictly after the company's incorporation, so the
                    // same day is rejected; when no form is found this check is skipped.
                    if (_cargo.DataEleicao <= formulario.DataConstituicaoEmpresa)
                    {
                        throw new ValorInvalidoExcecao("DATA_MENOR_DATA_CONSTITUICAO");
                    }
                }
            }
            else
            {
                if (!_carregamentoInicial)
                {
                    if (_cargo.DataEleicao != default(DateTime))
                    {
                        _houveAlteracao = true;
                    }
                }
                // An empty input clears the stored date and then always throws, so callers see
                // CAMPO_OBRIGATORIO after the clearing has already happened.
                _cargo.DataEleicao = default(DateTime);
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        public void AtribuirDataPosse(String dataPosse)
        {
            if (dataPosse.Replace("/", "").Trim() != "")
            {
                DateTime data;
                data = new DateTime();

                try
                {
                    data = DateTime.Parse(dataPosse, Idioma.Cultura);
                }
                catch (Exception ex)
                {
                    throw new ValorInvalidoExcecao("DATA_INVALIDA");
                }

                if (!_carregamentoInicial)
                {
                    if (_cargo.DataPosse != data)
                    {
                        _houveAlteracao = true;
                    }
                }
                
                // The date is stored before the checks below, so a rejected value still stays on
                // the entity.
                _cargo.DataPosse = data;

                if (_cargo.DataPosse == default(DateTime))
                    throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

                // The start date is compared with the election date already held, so the election
                // date needs to be assigned first; an unset election date (MinValue) lets any
                // valid start date pass, while the same day as the election is rejected.
                if (_cargo.DataPosse <= _cargo.DataEleicao)
                    throw new ValorInvalidoExcecao("DATA_POSSE_MENOR_DATA_ELEICAO");
            }
            else 
            {
                if (!_carregamentoInicial)
                {
                    if (_cargo.DataPosse != default(DateTime))
                    {
                        _houveAlteracao = true;
                    }
                }
                // As with the election date, an empty input clears the value and then throws.
                _cargo.DataPosse = default(DateTime);
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }
        }

        public void AtribuirPrazoMandato(String prazoMandato)
        {
            prazoMandato = prazoMandato.Trim();

            if (_cargo.PrazoMandato != prazoMandato)
            {
                _houveAlteracao = true;
            }

            if (String.IsNullOrEmpty(prazoMandato))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            // The 20-character limit applies to the trimmed text.
            if (prazoMandato.Length > 20)
                throw new TamanhoInvalidoExcecao("TAMANHO_INVALIDO");

            _cargo.PrazoMandato = prazoMandato;
        }

        /// <summary>
        /// Any integer is accepted with no validation, and its meaning comes from the
        /// EleitoPeloControlador domain listed below.
        /// </summary>
        public void AtribuirEleitoPeloControlador(int eleitoPeloControlador)
        {
            if (_cargo.EleitoPeloControlador != eleitoPeloControlador)
            {
                _houveAlteracao = true;
            }
            _cargo.EleitoPeloControlador = eleitoPeloControlador;
        }

        public void AtribuirIsCargoFuncaoExercidaPeloAdm(bool isCargoFuncaoExercidaPeloAdm)
        {
            if (_cargo.IsCargoFuncaoExercidaPeloAdm != isCargoFuncaoExercidaPeloAdm)
            {
                _houveAlteracao = true;
            }
                
            _cargo.IsCargoFuncaoExercidaPeloAdm = isCargoFuncaoExercidaPeloAdm;
        }

        #endregion

        #region Retorno

        public MembrosDiretoriaConselhoComite RetornarMembrosDiretoria()
        {
            return _cargo.MembrosDiretoria;
        }

        public DiretoriaConselhoComite RetornarDiretoriaComite()
        {
            return _cargo.DiretoriaConselhoComite;
        }

        public String RetornarDescricaoCargoFuncao()
        {
            return _cargo.DescricaoCargoFuncao;
        }

        public String RetornarDataEleicao()
        {
            // DateTime.MinValue equals default(DateTime), so a date that was never set or was
            // cleared comes back as an empty string.
            if (_cargo.DataEleicao == DateTime.MinValue)
            {
                return String.Empty;
            }
            else
                return _cargo.DataEleicao.ToString("u");
        }

        public String RetornarDataPosse()
        {
            if (_cargo.DataPosse == DateTime.MinValue)
            {
                return String.Empty;
            }
            else
                return _cargo.DataPosse.ToString("u");
        }

        /// <summary>
        /// Unlike RetornarDataEleicao, this returns the raw value, which is MinValue when the date
        /// is unset.
        /// </summary>
        public DateTime RetornarDataEleicaoDt()
        {
            return _cargo.DataEleicao;
        }

        public DateTime RetornarDataPosseDt()
        {
            return _cargo.DataPosse;
        }

        public String RetonarPrazoMandato()
        {
            return _cargo.PrazoMandato;
        }

        public int RetornarEleitoPeloControlador()
        {
            return _cargo.EleitoPeloControlador;
        }

        public bool RetornarIsCargoFuncaoExercidaPeloAdm()
        {
            return _cargo.IsCargoFuncaoExercidaPeloAdm;
        }

        #endregion

        #region Métodos Dominios

        private IList<DetalheDominio> ListarDominios(short versaoDominioRecursivo, TipoDominio tipoDominio, TipoDominio tipoDominioRecursivo, short opcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();

            // The current domain version is read for the entity's document and passes through a
            // string to Int16, so a value above 32767 raises OverflowException.
            short numeroVersaoDominio = Convert.ToInt16(dominioNegocios.RetornarDominioAtual(_cargo.Documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());

            IList<DetalheDominio> lstRetorno = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, numeroVersaoDominio, versaoDominioRecursivo, tipoDominio, tipoDominioRecursivo, opcaoDominio);
            return lstRetorno;
        }

        public IList<DetalheDominio> ListaEleitoPeloControlador()
        {
            // Both zeros are the recursive domain version and the selected option, with no
            // recursive domain type.
            return ListarDominios(0, TipoDominio.EleitoPeloControlador, TipoDominio.Nenhum, 0);
        }

        #endregion

        #region Listas

        /// <summary>
        /// Lista os membros da Diretoria cadastrados
        /// </summary>
        /// <returns>Lista de membros</returns>
        public List<MembrosDiretoriaConselhoComite> ListarMembros()
        {
            // The cast needs the member business object to return a List instance.
            return (List<MembrosDiretoriaConselhoComite>)_membrosNegocios.Listar();
        }

        /// <summary>
        /// Lista as Diretorias/Comite's cadastradas
        /// </summary>
        /// <returns>Lista de Diretorias/Comite's</returns>
        public List<DiretoriaConselhoComite> ListarDiretoriasComites()
        {
            return (List<DiretoriaConselhoComite>)_diretoriaNegocios.Listar();
        }

        /// <summary>
        /// Método para listar os comboboxes das diretorias
        /// </summary>
        public List<DetalheDominio> ListarDiretoriasDominio()
        {
            return _diretoriaNegocios.ListarDiretorias();
        }

        /// <summary>
        /// Lista os membros da Diretoria cadastrados
        /// </summary>
        /// <returns>Lista de membros</returns>
        public List<MembrosDiretoriaConselhoComite> ListarMembrosDiretoria()
        {
            return (List<MembrosDiretoriaConselhoComite>)_membrosNegocios.Listar();
        }

        #endregion

        #region Métodos de copia

        /// <summary>
        /// Método para copiar uma entidade
        /// </summary>
        public void CopiarEntidade(CargoFuncaoMembrosDiretoriaConselhoComite cargo)
        {
            // Only the number, name, identification and type come from the source person, and null
            // or empty values fill the remaining constructor parameters.
            Pessoa Pessoa = new Pessoa(cargo.MembrosDiretoria.Pessoa.NumeroPessoa, cargo.MembrosDiretoria.Pessoa.NomePessoa, cargo.MembrosDiretoria.Pessoa.IdentificacaoPessoa, cargo.MembrosDiretoria.Pessoa.TipoPessoa, null, null, "", "");

            MembrosDiretoriaConselhoComite membroDiretoria = new MembrosDiretoriaConselhoComite(cargo.MembrosDiretoria.NumeroMembroDiretoria, cargo.MembrosDiretoria.Documento, Pessoa, cargo.MembrosDiretoria.Idade, cargo.MembrosDiretoria.DescricaoProfissao, cargo.MembrosDiretoria.DescricaoOutrosCargos, cargo.MembrosDiretoria.DescricaoCurriculo);

            // The directorate is rebuilt from four of its values, and its Documento object is
            // shared with the source.
            DiretoriaConselhoComite diretoria = new DiretoriaConselhoComite(cargo.DiretoriaConselhoComite.Documento, cargo.DiretoriaConselhoComite.NumeroDiretoriaConselhoComite, cargo.DiretoriaConselhoComite.IsDefinidoStatusCompanhia, cargo.DiretoriaConselhoComite.CodDiretoriaConselhoComite); ;

            // The new entity replaces _cargo and shares the Documento objects of the source, while
            // HouveAlteracao is left as it was.
            _cargo = new CargoFuncaoMembrosDiretoriaConselhoComite(cargo.Documento, membroDiretoria, diretoria, cargo.CodCargoFuncao, cargo.DescricaoCargoFuncao, cargo.DataEleicao,
                cargo.DataPosse, cargo.PrazoMandato, cargo.EleitoPeloControlador, cargo.IsCargoFuncaoExercidaPeloAdm);
        }

        #endregion

        #region Métodos de Banco de Dados

        /// <summary>
        /// Método responsável por salvar o cargo
        /// </summary>
        public void Salvar(CargoFuncaoMembrosDiretoriaConselhoComite cargo)
        {
            try
            {
                // The data object is disposed before the pendency update runs, and that update is
                // reached only if the save did not throw.
                using (CargoFuncaoMembrosDiretoriaConselhoComiteDados cargoDados = new CargoFuncaoMembrosDiretoriaConselhoComiteDados(Database, ASSINATURA))
                {
                    cargoDados.Salvar(cargo);
                }
                AtualizarPendenciaDocumento(true, false, cargo.Documento.NumeroSequencialDocumento);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Método responsável por salvar o cargo que está na propriedade de Cargo de instancia de classe
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (CargoFuncaoMembrosDiretoriaConselhoComiteDados cargoDados = new CargoFuncaoMembrosDiretoriaConselhoComiteDados(Database, ASSINATURA))
                {
                    CargoFuncaoMembrosDiretoriaConselhoComite cargo = new CargoFuncaoMembrosDiretoriaConselhoComite();

                    // The lookup uses the held code: no stored row means an insert, otherwise the
                    // stored row is passed as the previous state to Atualizar.
                    cargo = cargoDados.Selecionar(_cargo.CodCargoFuncao);

                    if (cargo == null)
                    {
                        cargoDados.Salvar(_cargo); 
                    }
                    else
                    {
                        cargoDados.Atualizar(_cargo, cargo);
                    }
                    // The flag is cleared only after the insert or update returns without an
                    // exception.
                    _houveAlteracao = false;
                }
                AtualizarPendenciaDocumento(true, false, _cargo.Documento.NumeroSequencialDocumento);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Método para excluir caso não tenha na lista os que foram carregados do banco de dados.
        /// </summary>
        private void ExcluiNaoExistentes(List<CargoFuncaoMembrosDiretoriaConselhoComite> lstCargoComparacao)
        {
            // ExisteLista records whether the current stored row was found in the list, and it is
            // reset for each stored row.
            List<CargoFuncaoMembrosDiretoriaConselhoComite> lstCargoBanco = null;
            bool ExisteLista = false;

            lstCargoBanco = new List<CargoFuncaoMembrosDiretoriaConselhoComite>();

            using (CargoFuncaoMembrosDiretoriaConselhoComiteDados cargoMembrosDiretoriaConselhoComiteDados = new CargoFuncaoMembrosDiretoriaConselhoComiteDados(Database, ASSINATURA))
            {
                //Lista todos os que estão no banco.
                lstCargoBanco = (List<CargoFuncaoMembrosDiretoriaConselhoComite>)cargoMembrosDiretoriaConselhoComiteDados.Listar();

                //Percorrer todos os que estão no banco procurando na lista
                foreach (CargoFuncaoMembrosDiretoriaConselhoComite itemBanco in lstCargoBanco)
                {
                    //Percorre todos os que estão na lista de comparação
                    foreach (CargoFuncaoMembrosDiretoriaConselhoComite cargoLst in lstCargoComparacao)
                    {
                        // A stored row is kept only if some list item matches on code, member
                        // number and directorate number together; a stored row (5, member 2, board
                        // 1) against a list item (5, member 3, board 1) is deleted.
                        if ((itemBanco != null) && (cargoLst != null))
                            if ((itemBanco.CodCargoFuncao == cargoLst.CodCargoFuncao) &&
                                (itemBanco.MembrosDiretoria.NumeroMembroDiretoria == cargoLst.MembrosDiretoria.NumeroMembroDiretoria) &&
                                (itemBanco.DiretoriaConselhoComite.NumeroDiretoriaConselhoComite == cargoLst.DiretoriaConselhoComite.NumeroDiretoriaConselhoComite))
                            {
                                ExisteLista = true;
                                break;
                            }

                        if (ExisteLista) break;
                    }

                    if (!ExisteLista)
                        cargoMembrosDiretoriaConselhoComiteDados.Excluir(itemBanco.CodCargoFuncao, itemBanco.Documento.NumeroSequencialDocumento);

                    ExisteLista = false;
                }
            }
            // The pendency update uses the held entity's document, not the documents of the list
            // items.
            AtualizarPendenciaDocumento(true, false, _cargo.Documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Método responsável por salvar todos os cargos
        /// </summary>
        public void Salvar(List<CargoFuncaoMembrosDiretoriaConselhoComite> lstCargo)
        {
            CargoFuncaoMembrosDiretoriaConselhoComite cargo = null;
       
            try
            {
                using (CargoFuncaoMembrosDiretoriaConselhoComiteDados cargoDados = new CargoFuncaoMembrosDiretoriaConselhoComiteDados(Database, ASSINATURA))
                {
                    // Deletion runs first, through its own data object, before any insert or
                    // update in this loop.
                    ExcluiNaoExistentes(lstCargo);

                    foreach (CargoFuncaoMembrosDiretoriaConselhoComite cargoFuncao in lstCargo)
                    {
                        // A code of 0 marks a new row to insert; for example, with codes 0, 7 and
                        // 9, where 9 is no longer stored, 0 is inserted, 7 is updated and 9 is
                        // passed over.
                        if (cargoFuncao.CodCargoFuncao == 0)
                        {
                            cargoDados.Salvar(cargoFuncao);
                        }
                        else
                        {
                            cargo = cargoDados.Selecionar(cargoFuncao.CodCargoFuncao);
                            if (cargo != null)
                            {
                                cargoDados.Atualizar(cargoFuncao, cargo);
                            }
                            cargo = null;
                        }
                    }

                    // There is no pendency call here, because ExcluiNaoExistentes already made it
                    // before the inserts and updates.
                    _houveAlteracao = false;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Método responsável por atualizar os dados do Cargo/Função
        /// </summary>
        public void Atualizar(CargoFuncaoMembrosDiretoriaConselhoComite cargo, CargoFuncaoMembrosDiretoriaConselhoComite cargoAnterior)
        {
            try
            {
                using (CargoFuncaoMembrosDiretoriaConselhoComiteDados cargoDados = new CargoFuncaoMembrosDiretoriaConselhoComiteDados(Database, ASSINATURA))
                {
                    cargoDados.Atualizar(cargo, cargoAnterior);
                }
                // The pendency update takes its document from the held entity, not from the cargo
                // argument.
                AtualizarPendenciaDocumento(true, false, _cargo.Documento.NumeroSequencialDocumento);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Método responsável por selecionar o cargo através do código do cargo
        /// </summary>
        /// <param name="codCargo">Código único de seleção</param>
        /// <returns>O cargo referente ao código passado</returns>
        public CargoFuncaoMembrosDiretoriaConselhoComite Selecionar(int codCargo)
        {
            try
            {
                using (CargoFuncaoMembrosDiretoriaConselhoComiteDados cargoDados = new CargoFuncaoMembrosDiretoriaConselhoComiteDados(Database, ASSINATURA))
                {
                    // The result is obtained before the using block disposes the data object.
                    return cargoDados.Selecionar(codCargo);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Método responsável por listar os cargos.
        /// </summary>
        /// <returns>A lista de cargos</returns>
        public IList<CargoFuncaoMembrosDiretoriaConselhoComite> Listar()
        {
            try
            {
                using (CargoFuncaoMembrosDiretoriaConselhoComiteDados cargoDados = new CargoFuncaoMembrosDiretoriaConselhoComiteDados(Database, ASSINATURA))
                {
                    return cargoDados.Listar();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        #endregion

        #region Métodos de Importação/Exportação

        /// <summary>
        /// Método que exporta um arquivo XML de Cargo/Função dos Membros da Diretoria/Conselho de Administração/Comitê de Auditoria
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // The path is treated as a folder, and a backslash and the fixed file name are
            // appended to it.
            caminhoArquivo += "\\" + NOME_ARQUIVO_XML;
            if (_cargo != null)
                Serializador.SerializarXml<CargoFuncaoMembrosDiretoriaConselhoComite>(_cargo, caminhoArquivo);
        }

        /// <summary>
        /// Método que importa um arquivo XML de Cargo/Função dos Membros da Diretoria/Conselho de Administração/Comitê de Auditoria
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo</param>
        /// <returns>retorna objeto nulo</returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // Any path containing ".xml" anywhere is taken as a file; otherwise it is treated as a
            // folder.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo += "\\" + NOME_ARQUIVO_XML;

            // parametros[0] is required and is parsed as an int, so a long document number above
            // Int32.MaxValue raises OverflowException.
            int numeroSequencialDocto = int.Parse(parametros[0].ToString(), Idioma.Cultura);

            CargoFuncaoMembrosDiretoriaConselhoComite cargoFuncaoMembrosDiretoria = null;
            try
            {
                //Obtém o objeto do arquivo XML
                cargoFuncaoMembrosDiretoria = Serializador.DeserializarXml<CargoFuncaoMembrosDiretoriaConselhoComite>(caminhoArquivo);
                if (cargoFuncaoMembrosDiretoria != null)
                {
                    _cargo = cargoFuncaoMembrosDiretoria;
                    // The deserialized record must carry a Documento, whose number is overwritten
                    // to bind the record to the target document.
                    _cargo.Documento.NumeroSequencialDocumento = numeroSequencialDocto;

                    // Salvar(cargo) inserts through the data layer without looking for an existing
                    // row, and then updates the pendencies.
                    Salvar(_cargo);
                }
                else
                {
                    throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
                }
            }
            catch (Exception ex)
            {
                throw;
            }

            // The method returns null whether or not a record was imported.
            return null;
        }

        /// <summary>
        /// Método que importa um arquivo XML de Cargo/Função dos Membros da Diretoria/Conselho de Administração/Comitê de Auditoria de um quadro
        /// </summary>
        /// <param name="caminhoArquivo">Caminho do arquivo</param>
        /// <param name="numeroSequencialDocto"></param>
        /// <returns>retorna objeto nulo</returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (CargoFuncaoMembrosDiretoriaConselhoComiteDados cargoDados = new CargoFuncaoMembrosDiretoriaConselhoComiteDados(Database, ASSINATURA))
            {
                // Every row of the document is deleted before the import starts, so a failing
                // import leaves the document without these rows.
                cargoDados.Excluir(numeroSequencialDocto);
            }

            // The long number reaches ImportarXml boxed as parametros[0] and is parsed back there.
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region Validações

        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
        #endregion Métodos
    }
}
