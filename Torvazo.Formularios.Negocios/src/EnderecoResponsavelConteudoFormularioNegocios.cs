/*
 * Keeps one document's address links, grouped per responsible person, in an in-memory dictionary
 * and persists that grouping through the data layer. PopularLista loads the stored rows with
 * Listar and groups them under contiguous keys 0..n-1. InserirNaLista, AtualizarNaLista and
 * RemoveDaLista edit the groups, and removed entries are parked for deletion. Salvar() then
 * deletes the parked responsibles, inserts new addresses and responsibles, and inserts or updates
 * each link row. The remaining methods do single-row operations through short-lived data objects,
 * XML export and import of all rows, and validation of each responsible's name and title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using System.IO;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    public class EnderecoResponsavelConteudoFormularioNegocios : NegociosBase
    {
        /// <summary>
        /// Passed to every EnderecoResponsavelConteudoFormularioDados built here;
        /// ASSINATURA_RESPONSAVEL goes to the ResponsavelConteudoFormularioDados instances instead.
        /// </summary>
        private const string ASSINATURA = "440C40C4-2B31-4842-B27B-E00FE434EB6B";
        private const string ASSINATURA_RESPONSAVEL = "3E8B182D-638C-4c93-8C7C-6D825AE2F1A8";
        /// <summary>
        /// Appended to the folder path by ExportarXml, and by ImportarXml when its path has no
        /// ".xml".
        /// </summary>
        private const string NOME_ARQUIVO_XML = "EnderecoResponsavelConteudoFormularioNegocios.xml";
        /// <summary>
        /// Keys are positions, not responsible codes: PopularLista and RemoveDaLista keep them
        /// contiguous from 0, which InserirNaLista relies on when it uses Count as the next key.
        /// Each value holds all address links of one responsible.
        /// </summary>
        private Dictionary<int, List<EnderecoResponsavelConteudoFormulario>> _lstEnderecosResponsaveis;
        private int _numeroSequencialDocumento;
        /// <summary>
        /// Built once in the numbered constructor and used only by ExcluiNaoExistentes; the other
        /// methods open their own data object in a using block.
        /// </summary>
        private EnderecoResponsavelConteudoFormularioDados _enderecoResponsavelDados;

        /// <summary>
        /// Filled by RemoveDaLista and drained by Salvar(), which deletes the responsible of each
        /// parked entry before saving the remaining groups.
        /// </summary>
        private List<EnderecoResponsavelConteudoFormulario> _lstEnderecosResponsaveisExcluidos = new List<EnderecoResponsavelConteudoFormulario>();

        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        /// <summary>
        /// Salvar() resets this to false after a complete save; an exception leaves it unchanged.
        /// </summary>
        private bool _houveAlteracao = false;
        public bool HouveAlteracao
        {
            get
            {
                return _houveAlteracao;
            }
        }

        private bool _carregamentoInicial = false;

        /// <summary>
        /// Leaves the dictionary and data object null and the document number 0, so the list
        /// methods and ExcluiNaoExistentes need the numbered constructor.
        /// </summary>
        public EnderecoResponsavelConteudoFormularioNegocios() { }

        /// <summary>
        /// The document number set here scopes every data object this instance later creates, until
        /// ImportarXml replaces it.
        /// </summary>
        public EnderecoResponsavelConteudoFormularioNegocios(int numeroSequencialDocumento)
        {
            _lstEnderecosResponsaveis = new Dictionary<int, List<EnderecoResponsavelConteudoFormulario>>();
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _enderecoResponsavelDados = new EnderecoResponsavelConteudoFormularioDados(Database, ASSINATURA, _numeroSequencialDocumento);
        }

        public Dictionary<int, List<EnderecoResponsavelConteudoFormulario>> LstEnderecosResponsaveis
        {
            get
            {
                return _lstEnderecosResponsaveis;
            }
            set
            {
                _lstEnderecosResponsaveis = value;
            }
        }

        /// <summary>
        /// Rebuilds the grouping from the stored rows. For example, rows for responsibles 7, 7 and
        /// 9 become {0: [both rows of 7], 1: [row of 9]}. If Listar returns null, the current
        /// dictionary is returned untouched.
        /// </summary>
        public Dictionary<int, List<EnderecoResponsavelConteudoFormulario>> PopularLista()
        {
            List<EnderecoResponsavelConteudoFormulario> lstEndRespBanco = null;
            EnderecoResponsavelConteudoFormulario end = null;
            List<EnderecoResponsavelConteudoFormulario> enderecos;

            Dictionary<int, List<EnderecoResponsavelConteudoFormulario>> lstEndTemp = new Dictionary<int, List<EnderecoResponsavelConteudoFormulario>>();

            lstEndRespBanco = Listar();

            // The dictionary is cleared only when rows were read, so in-memory edits survive a
            // null result.
            if (lstEndRespBanco != null)
            {
                LstEnderecosResponsaveis.Clear();
                for (int i = 0; i < lstEndRespBanco.Count; i++)
                {
                    end = new EnderecoResponsavelConteudoFormulario();
                    end = lstEndRespBanco[i];
                    // Groups rows by responsible code first, so that all addresses of one person
                    // end up under a single position key however the rows are ordered.
                    if (!lstEndTemp.ContainsKey(end.ResponsavelConteudoFormulario.CodResponsavel))
                    {
                        enderecos = new List<EnderecoResponsavelConteudoFormulario>();
                        enderecos.Add(end);
                        lstEndTemp.Add(end.ResponsavelConteudoFormulario.CodResponsavel, enderecos);
                    }
                    else
                    {
                        lstEndTemp[end.ResponsavelConteudoFormulario.CodResponsavel].Add(end);
                    }                
                }

                // Renumbers the groups 0, 1, 2 in enumeration order, replacing the responsible
                // codes as keys.
                foreach (KeyValuePair<int, List<EnderecoResponsavelConteudoFormulario>> valores in lstEndTemp)
                {
                    LstEnderecosResponsaveis.Add(LstEnderecosResponsaveis.Count, valores.Value);
                }
            }
            return LstEnderecosResponsaveis;
        }

        /// <summary>
        /// Appends a new group and returns its key for later AtualizarNaLista or RemoveDaLista
        /// calls. The type and subtype codes are stored as 0 here; Salvar() reads them from the
        /// EnderecoDominio when it inserts a link.
        /// </summary>
        public int InserirNaLista(List<Endereco> enderecos, ResponsavelConteudoFormulario responsavel)
        {
            int chave = 0;
            // Count is the next free key only while keys stay contiguous from 0; a duplicate key
            // would make Add throw ArgumentException.
            chave = LstEnderecosResponsaveis.Count;
            List<EnderecoResponsavelConteudoFormulario> endResp = new List<EnderecoResponsavelConteudoFormulario>();

            foreach (Endereco endereco in enderecos)
            {
                // An empty address list still creates a group, and Salvar() skips it.
                endResp.Add(new EnderecoResponsavelConteudoFormulario(responsavel, endereco, 0, 0));
            }

            LstEnderecosResponsaveis.Add(chave, endResp);
            return chave;
        }

        /// <summary>
        /// Replaces the whole group at chave with entries built from the given addresses. An
        /// unknown key is ignored silently.
        /// </summary>
        public void AtualizarNaLista(int chave, List<Endereco> enderecos, ResponsavelConteudoFormulario responsavel)
        {
            List<EnderecoResponsavelConteudoFormulario> lstEnderecosResponsaveis = new List<EnderecoResponsavelConteudoFormulario>();
            
            if (LstEnderecosResponsaveis.ContainsKey(chave))
            {
                if (LstEnderecosResponsaveis[chave].Count > 0)
                {
                    // When a new responsible object arrives with code 0, it takes the code of the
                    // group's stored responsible. Salvar() then updates that person instead of
                    // inserting a duplicate. This writes into the caller's object.
                    if (responsavel.CodResponsavel == 0)
                    {
                        responsavel.CodResponsavel = LstEnderecosResponsaveis[chave][0].ResponsavelConteudoFormulario.CodResponsavel;
                    }
                }

                foreach (Endereco endereco in enderecos)
                {
                    // Every address must be an EnderecoDominio, otherwise the cast throws
                    // InvalidCastException. Its type and subtype option codes become part of the
                    // link key.
                    lstEnderecosResponsaveis.Add(new EnderecoResponsavelConteudoFormulario(responsavel, endereco, ((EnderecoDominio)endereco).TipoEndereco.Dominio.CodigoOpcao, ((EnderecoDominio)endereco).SubTipoEndereco.Dominio.CodigoOpcao));
                }
                LstEnderecosResponsaveis[chave] = lstEnderecosResponsaveis;
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown key, because the indexer is read before
        /// anything is removed.
        /// </summary>
        public void RemoveDaLista(int chave)
        {
            Dictionary<int, List<EnderecoResponsavelConteudoFormulario>> dic = new Dictionary<int, List<EnderecoResponsavelConteudoFormulario>>();
            // The entries are parked rather than deleted immediately, so nothing changes in
            // storage until Salvar() runs.
            foreach (EnderecoResponsavelConteudoFormulario endResp in LstEnderecosResponsaveis[chave])
            {
                _lstEnderecosResponsaveisExcluidos.Add(endResp);
            }
            LstEnderecosResponsaveis.Remove(chave);

            // Closes the gap left by the removal: keys 0, 1, 2 minus 1 become 0, 2, then
            // renumbered 0, 1.
            foreach (KeyValuePair<int, List<EnderecoResponsavelConteudoFormulario>> valores in LstEnderecosResponsaveis)
            {
                dic.Add(dic.Count, valores.Value);
            }

            // Assigns a new dictionary instance, so a reference obtained earlier from PopularLista
            // or this property no longer reflects the list.
            LstEnderecosResponsaveis = new Dictionary<int,List<EnderecoResponsavelConteudoFormulario>>(dic);
        }

        /// <summary>
        /// Reads one link by its four-part key: responsible, address number, type and subtype.
        /// </summary>
        public EnderecoResponsavelConteudoFormulario Selecionar(int codResponsavel, int numeroSequencialEndereco, int codTipoEndereco, int codSubTipoEndereco)
        {
            EnderecoResponsavelConteudoFormulario endResp = null;
            try
            {
                using (EnderecoResponsavelConteudoFormularioDados dados = new EnderecoResponsavelConteudoFormularioDados(Database, ASSINATURA, _numeroSequencialDocumento))
                {
                    endResp = dados.Selecionar(codResponsavel, numeroSequencialEndereco, codTipoEndereco, codSubTipoEndereco);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return endResp;
        }

        /// <summary>
        /// Returns every stored link of the document as a flat list, or null when the data layer
        /// returns null.
        /// </summary>
        public List<EnderecoResponsavelConteudoFormulario> Listar()
        {
            List<EnderecoResponsavelConteudoFormulario> lstEnderecosRespCon = null;
            try
            {
                using (EnderecoResponsavelConteudoFormularioDados dados = new EnderecoResponsavelConteudoFormularioDados(Database, ASSINATURA, _numeroSequencialDocumento))
                {
                    // The cast requires the data layer to return a List; a null result passes
                    // through the cast and is returned as null.
                    lstEnderecosRespCon = (List<EnderecoResponsavelConteudoFormulario>)dados.Listar();
                }
            }
            catch (Exception)
            {
                throw;
            }
            return lstEnderecosRespCon;
        }

        /// <summary>
        /// Saves one link together with anything it depends on, and writes new keys back into the
        /// passed object. ImportarXml reads that written-back responsible code.
        /// </summary>
        public void Salvar(EnderecoResponsavelConteudoFormulario enderecoResponsavel)
        {
            try
            {
                EnderecoNegocios endNeg = new EnderecoNegocios();
                ResponsavelConteudoFormularioNegocios responsavelNegocios = new ResponsavelConteudoFormularioNegocios(_numeroSequencialDocumento);
                using (EnderecoResponsavelConteudoFormularioDados dados = new EnderecoResponsavelConteudoFormularioDados(Database, ASSINATURA, _numeroSequencialDocumento))
                {
                    // The address must exist before the link row can reference its number.
                    if (enderecoResponsavel.Endereco.NumeroSequencialEndereco == 0) 
                    {
                        enderecoResponsavel.Endereco.NumeroSequencialEndereco = endNeg.Salvar(enderecoResponsavel.Endereco);
                    }

                    // The responsible is inserted only when it has no code yet, so entries that
                    // already carry a code reuse it.
                    if (enderecoResponsavel.ResponsavelConteudoFormulario.CodResponsavel == 0)
                    {
                        enderecoResponsavel.ResponsavelConteudoFormulario.CodResponsavel =  responsavelNegocios.Salvar(enderecoResponsavel.ResponsavelConteudoFormulario); 
                    }
                    
                    // Runs after both keys are filled, because the link row needs the address
                    // number and the responsible code.
                    dados.Salvar(enderecoResponsavel);
                }
                // Skipped when any earlier step throws, since the exception goes straight to the
                // rethrow.
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes stored links that no longer match any entry in the in-memory groups. A match
        /// needs responsible code, address number, type and subtype to be equal.
        /// </summary>
        private void ExcluiNaoExistentes()
        {
            List<EnderecoResponsavelConteudoFormulario> enderecosDados = null;
            bool existe = false;
            ResponsavelConteudoFormularioDados responsavelDados = new ResponsavelConteudoFormularioDados(Database, ASSINATURA_RESPONSAVEL, _numeroSequencialDocumento);
            enderecosDados = new List<EnderecoResponsavelConteudoFormulario>();
            using (EnderecoResponsavelConteudoFormularioDados dados = new EnderecoResponsavelConteudoFormularioDados(Database, ASSINATURA, _numeroSequencialDocumento))
            {
                // Every stored row is compared against every in-memory entry, so the cost grows
                // with rows times entries.
                enderecosDados = (List<EnderecoResponsavelConteudoFormulario>)dados.Listar();

                //Percorre os endereços do banco, para excluir os que não estejam na lista
                foreach (EnderecoResponsavelConteudoFormulario endResp in enderecosDados)
                {
                    //Percorre a lista de endereços, para excluir os que não estejam na lista
                    foreach (KeyValuePair<int, List<EnderecoResponsavelConteudoFormulario>> valores in LstEnderecosResponsaveis)
                    { 
                        //Percorre a sublista de endereços do responsável que está sendo alterado
                        for (int j = 0; j < valores.Value.Count; j++)
                        {
                            if (endResp.ResponsavelConteudoFormulario.CodResponsavel == valores.Value[j].ResponsavelConteudoFormulario.CodResponsavel &&
                                endResp.Endereco.NumeroSequencialEndereco == valores.Value[j].Endereco.NumeroSequencialEndereco &&
                                endResp.CodTipoEndereco == valores.Value[j].CodTipoEndereco &&
                                endResp.CodSubTipoEndereco == valores.Value[j].CodSubTipoEndereco)
                            {
                                existe = true;
                                break;
                            }
                        }
                        if (existe) break;
                    }

                    // After a link is deleted, its responsible is also deleted when no other link
                    // of that person remains.
                    if (!existe) //Não encontrou o endereço na lista e o exclue
                    {
                        _enderecoResponsavelDados.Excluir(endResp.ResponsavelConteudoFormulario.CodResponsavel, endResp.Endereco.NumeroSequencialEndereco, endResp.CodTipoEndereco, endResp.CodSubTipoEndereco);
                        if (!_enderecoResponsavelDados.ExisteResponsavel(endResp.ResponsavelConteudoFormulario.CodResponsavel))
                        {
                            responsavelDados.Excluir(endResp.ResponsavelConteudoFormulario.CodResponsavel);
                        }
                    }
                    // Reset for every stored row, because the flag would otherwise carry a match
                    // over to the next row.
                    existe = false;
                }
            }
        }  

        /// <summary>
        /// Persists the whole in-memory state: parked deletions first, then every entry of every
        /// non-empty group.
        /// </summary>
        public void Salvar()
        {
            EnderecoNegocios endNeg = null;
            ResponsavelConteudoFormularioDados responsavelDados = null;
            int codResponsavel = 0;

            try
            {
                endNeg = new EnderecoNegocios(); 
                responsavelDados = new ResponsavelConteudoFormularioDados(Database, ASSINATURA_RESPONSAVEL, _numeroSequencialDocumento);
                
                using (EnderecoResponsavelConteudoFormularioDados dados = new EnderecoResponsavelConteudoFormularioDados(Database, ASSINATURA, _numeroSequencialDocumento))
                {
                    // Excluir is called once per parked entry, so a responsible with three parked
                    // addresses gets three calls.
                    foreach (EnderecoResponsavelConteudoFormulario endResp in _lstEnderecosResponsaveisExcluidos)
                    {
                        responsavelDados.Excluir(endResp.ResponsavelConteudoFormulario.CodResponsavel);
                    }
                    // Cleared before the group loop; an exception later in the loop does not
                    // restore the parked entries.
                    _lstEnderecosResponsaveisExcluidos = new List<EnderecoResponsavelConteudoFormulario>();
                    
                    foreach (KeyValuePair<int, List<EnderecoResponsavelConteudoFormulario>> valores in LstEnderecosResponsaveis)
                    {
                        if (valores.Value.Count > 0)
                        {
                            for (int i = 0; i < valores.Value.Count; i++)
                            {
                                if (valores.Value[i].Endereco.NumeroSequencialEndereco == 0)
                                {
                                    valores.Value[i].Endereco.NumeroSequencialEndereco = endNeg.Salvar(valores.Value[i].Endereco);
                                }

                                // A code of 0 marks a responsible not yet inserted. Only entry 0
                                // inserts it, and later entries of the same group reuse
                                // codResponsavel. For example, three new addresses of a new person
                                // give one responsible insert and three link inserts.
                                if (valores.Value[i].ResponsavelConteudoFormulario.CodResponsavel == 0)
                                {
                                    if (i == 0) //Insere o responsável uma única vez
                                    {
                                        codResponsavel = responsavelDados.Salvar(valores.Value[i].ResponsavelConteudoFormulario);
                                    }
                                    dados.Salvar(codResponsavel, valores.Value[i].Endereco.NumeroSequencialEndereco, ((EnderecoDominio)valores.Value[i].Endereco).TipoEndereco.Dominio.CodigoOpcao, ((EnderecoDominio)valores.Value[i].Endereco).SubTipoEndereco.Dominio.CodigoOpcao);
                                    // Writes the new code back so the entry no longer looks new on
                                    // a later save.
                                    valores.Value[i].ResponsavelConteudoFormulario.CodResponsavel = codResponsavel;
                                }
                                else
                                {
                                    // Known responsibles are updated on each of their entries
                                    // before their links are checked.
                                    responsavelDados.Atualizar(valores.Value[i].ResponsavelConteudoFormulario);

                                    // When dados.Buscar() has no row for this responsible and
                                    // address, the link is inserted; otherwise the existing row is updated.
                                    List<EnderecoResponsavelConteudoFormulario> lstEnderecosResponsavelExistentes = dados.Buscar().FindAll(e => e.ResponsavelConteudoFormulario.CodResponsavel == valores.Value[i].ResponsavelConteudoFormulario.CodResponsavel && e.Endereco.NumeroSequencialEndereco == valores.Value[i].Endereco.NumeroSequencialEndereco);

                                    if (lstEnderecosResponsavelExistentes.Count.Equals(0))
                                    {
                                        // endereço é novo
                                        dados.Salvar(valores.Value[i].ResponsavelConteudoFormulario.CodResponsavel, valores.Value[i].Endereco.NumeroSequencialEndereco, ((EnderecoDominio)valores.Value[i].Endereco).TipoEndereco.Dominio.CodigoOpcao, ((EnderecoDominio)valores.Value[i].Endereco).SubTipoEndereco.Dominio.CodigoOpcao);                                        
                                    }
                                    else
                                    {
                                        dados.Atualizar(valores.Value[i]);
                                    }
                                }
                            }
                        }
                    }
                }
                // Runs only after every group is saved, and only then is the change flag cleared.
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
                _houveAlteracao = false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes one link by its four-part key; the responsible row is left in place.
        /// </summary>
        public void Excluir(int codResponsavel, int numeroSequencialEndereco, int codTipoEndereco, int codSubTipoEndereco)
        {
            try
            {
                using (EnderecoResponsavelConteudoFormularioDados dados = new EnderecoResponsavelConteudoFormularioDados(Database, ASSINATURA, _numeroSequencialDocumento))
                {
                    dados.Excluir(codResponsavel, numeroSequencialEndereco, codTipoEndereco, codSubTipoEndereco);
                }
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Updates one link row and then runs the same pending-state call as the other writes.
        /// </summary>
        public void Atualizar(EnderecoResponsavelConteudoFormulario enderecoResponsavel)
        {
            try
            {
                using (EnderecoResponsavelConteudoFormularioDados dados = new EnderecoResponsavelConteudoFormularioDados(Database, ASSINATURA, _numeroSequencialDocumento))
                {
                    dados.Atualizar(enderecoResponsavel);
                }
                AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The folder path gets a backslash and the fixed file name. When Listar returns null, no
        /// file is written.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            List<EnderecoResponsavelConteudoFormulario> lstEnderecos = Listar();
            
            if (lstEnderecos != null)
            {
                Serializador.SerializarXml<List<EnderecoResponsavelConteudoFormulario>>(lstEnderecos, caminhoArquivo);
            }
        }

        /// <summary>
        /// Imports the file into the document number given in parametros[0] and always returns
        /// null. A missing file makes the whole call do nothing.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            // The test is a case-sensitive substring match, so a folder path containing ".xml"
            // anywhere is treated as a file path.
            if (!caminhoArquivo.Contains(".xml"))
                caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            FileInfo fi = new FileInfo(caminhoArquivo);
            if (fi.Exists)
            {
                // parametros[0] may be any object whose text parses as an int in Idioma.Cultura;
                // ImportarXmlQuadro passes a boxed long.
                int numeroSequencial = int.Parse(parametros[0].ToString(), Idioma.Cultura);

                List<EnderecoResponsavelConteudoFormulario> lstEnderecosResponsaveis = new List<EnderecoResponsavelConteudoFormulario>();
                try
                {
                    lstEnderecosResponsaveis = Serializador.DeserializarXml<List<EnderecoResponsavelConteudoFormulario>>(caminhoArquivo);
                    if (lstEnderecosResponsaveis != null)
                    {
                        // Replacing the document number makes the Salvar calls below write into
                        // the target document.
                        _numeroSequencialDocumento = numeroSequencial;
                        Dictionary<int, int> codigosImportados = new Dictionary<int, int>();
                        foreach (EnderecoResponsavelConteudoFormulario end in lstEnderecosResponsaveis)
                        {
                            // The keys are reset so Salvar(end) inserts a new address and, once per
                            // person, a new responsible instead of pointing at ids from the exporting database.
                            int codOriginal = end.ResponsavelConteudoFormulario.CodResponsavel;
                            // Worked case: rows with original codes 5, 5, 8. The first 5 gets 0,
                            // so Salvar inserts a responsible (say 21) and the map stores 5→21.
                            // The second 5 then gets 21 and no new responsible is inserted, while
                            // 8 gets 0 and is inserted.
                            end.ResponsavelConteudoFormulario.CodResponsavel = codigosImportados.ContainsKey(codOriginal) ? codigosImportados[codOriginal] : 0;
                            end.Endereco.NumeroSequencialEndereco = 0;
                            // Each row is saved on its own; later addresses of the same person reuse
                            // the responsible inserted for the first one.
                            Salvar(end);
                            // Records the code that Salvar wrote back, which is the newly inserted
                            // one for a person's first row.
                            codigosImportados[codOriginal] = end.ResponsavelConteudoFormulario.CodResponsavel;
                        }
                    }
                    else
                    {
                        // A file that deserializes to null is reported as an error, unlike a
                        // missing file, which is ignored.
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
        /// Deletes all existing links of the target document first, so the import replaces them
        /// rather than adding to them.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            // The long document number is parsed as an int, which throws OverflowException above
            // int.MaxValue.
            using (EnderecoResponsavelConteudoFormularioDados dados = new EnderecoResponsavelConteudoFormularioDados(Database, ASSINATURA, int.Parse(numeroSequencialDocto.ToString())))
            {
                dados.Excluir(numeroSequencialDocto);
            }
            return this.ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Validates the name and title of the responsible on every stored link. Each row may add
        /// zero, one or two Validador entries.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> lvalidador = new List<Validador>();
            Validador validador = null;
            GrupoQuadroCampoNegocios ngQuadroCampo = new GrupoQuadroCampoNegocios("2_2_1", _numeroSequencialDocumento);           
            ResponsavelConteudoFormularioNegocios responsavelFormularioNegocios = new ResponsavelConteudoFormularioNegocios(_numeroSequencialDocumento);
            // Rebuilt for each row; it identifies the row by name and title, using "-" for an
            // empty value.
            List<IdentificacaoRegistroErro> lstIdentificaoRegistro = null;

            List<EnderecoResponsavelConteudoFormulario> lstEnderecosConteudoFormulario = Listar();
            foreach (EnderecoResponsavelConteudoFormulario enderecoResponsavelConteudoFormulario in lstEnderecosConteudoFormulario)
            {
                lstIdentificaoRegistro = new List<IdentificacaoRegistroErro>();
                if (!string.IsNullOrEmpty(enderecoResponsavelConteudoFormulario.ResponsavelConteudoFormulario.NomeResponsavel))
                {
                    lstIdentificaoRegistro.Add(new IdentificacaoRegistroErro("2_2_1_1", enderecoResponsavelConteudoFormulario.ResponsavelConteudoFormulario.NomeResponsavel));
                }
                else
                {
                    lstIdentificaoRegistro.Add(new IdentificacaoRegistroErro("2_2_1_1", "-"));
                }

                if (!string.IsNullOrEmpty(enderecoResponsavelConteudoFormulario.ResponsavelConteudoFormulario.DescricaoCargo))
                {
                    lstIdentificaoRegistro.Add(new IdentificacaoRegistroErro("2_2_1_2", enderecoResponsavelConteudoFormulario.ResponsavelConteudoFormulario.DescricaoCargo));
                }
                else
                {
                    lstIdentificaoRegistro.Add(new IdentificacaoRegistroErro("2_2_1_2", "-"));
                }

                try
                {
                    // The setter-style calls act as validators: any exception they throw becomes
                    // an error entry instead of stopping the loop.
                    responsavelFormularioNegocios.AtribuirNomeResponsavel(enderecoResponsavelConteudoFormulario.ResponsavelConteudoFormulario.NomeResponsavel);
                }
                catch (Exception excecao)
                {
                    validador = new Validador();
                    validador.TagCampo = "2_2_1_1";
                    // The error type is chosen by emptiness: an empty name maps to the empty-field
                    // type, anything else to the invalid-value type, both looked up for the group
                    // built above.
                    if (string.IsNullOrEmpty(enderecoResponsavelConteudoFormulario.ResponsavelConteudoFormulario.NomeResponsavel))
                    {
                        validador.TipoExcecao = ngQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.CampoVazio);
                    }
                    else
                    {
                        validador.TipoExcecao = ngQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ValorInvalido);
                    }
                    validador.MensagemExcecao = excecao.Message;
                    validador.OrigemExcecao = "EnderecoResponsavelConteudoFormulario";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificaoRegistro);
                    lvalidador.Add(validador);
                }

                try
                {
                    // Checked separately from the name, so one row can report both fields.
                    responsavelFormularioNegocios.AtribuirDescricaoCargo(enderecoResponsavelConteudoFormulario.ResponsavelConteudoFormulario.DescricaoCargo);
                }
                catch (Exception excecao)
                {
                    validador = new Validador();
                    validador.TagCampo = "2_2_1_2";
                    if (string.IsNullOrEmpty(enderecoResponsavelConteudoFormulario.ResponsavelConteudoFormulario.DescricaoCargo))
                    {
                        validador.TipoExcecao = ngQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.CampoVazio);
                    }
                    else
                    {
                        validador.TipoExcecao = ngQuadroCampo.RetornaExcecao(validador.TagCampo, TipoVerificacaoErro.ValorInvalido);
                    }
                    validador.MensagemExcecao = excecao.Message;
                    validador.OrigemExcecao = "EnderecoResponsavelConteudoFormulario";
                    validador.ListaIdentificacoesRegistrosErro.AddRange(lstIdentificaoRegistro);
                    lvalidador.Add(validador);
                }
            }
            return lvalidador;
        }
    }
}
