/*
 * Keeps the list of head-office addresses (EnderecoSede) for one document: it loads them through
 * the data layer, replaces them on save, copies them to another document, imports and exports them
 * as XML, and validates each field. The in-memory list _listEnderecoSede is the shared state.
 * AtribuirListaEnderecos and ImportarXml fill it, Salvar writes it out, and VerificarErros and
 * ExportarXml read it. Salvar takes the document number from the first list entry, so all entries
 * are expected to carry the same document. _documento is set only by the numbered constructor;
 * ExportarXml writes nothing while it is null, and VerificarErros reads its number.
 */
#region Diretivas

using System;
using System.Collections.Generic;
using System.Linq;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Utilidades;
using System.Transactions;
using System.Configuration;
using System.Xml.Serialization;

#endregion Diretivas

namespace Torvazo.Formularios.Negocios
{
    public class EnderecoSedeNegocios : NegociosBase
    {
        #region Construtores

        /// <summary>
        /// Leaves _documento null, so ExportarXml on an instance built this way writes no file.
        /// </summary>
        public EnderecoSedeNegocios()
        {
            _listEnderecoSede = new List<EnderecoSede>();
        }

        /// <summary>
        /// Builds a Documento that holds only the sequence number and loads the stored addresses at
        /// once, so VerificarErros and ExportarXml work on the persisted data without another call.
        /// </summary>
        public EnderecoSedeNegocios(long numeroDocumento)
        {
            _documento = new Documento();
            _documento.NumeroSequencialDocumento = numeroDocumento;
            _listEnderecoSede = ListaEnderecos(numeroDocumento);
        }

        #endregion Construtores

        #region Atributos

        /// <summary>
        /// The working set that Salvar persists in full: its entries replace whatever the database
        /// held for the document.
        /// </summary>
        private List<EnderecoSede> _listEnderecoSede;
        private Documento _documento;
        /// <summary>
        /// File name joined to a folder path with a backslash by ExportarXml, and by ImportarXml
        /// when the given path has no ".xml" in it.
        /// </summary>
        private const string NOME_ARQUIVO_XML = "EnderecoSedeNegocio.xml";
        /// <summary>
        /// Signature strings passed to the data-access constructors together with Database; each
        /// data class gets its own.
        /// </summary>
        private const string ASSINATURA_ENDERECO_SEDE = "3F010900-87AF-4796-B1FC-FC0AFF07A206";
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        /// <summary>
        /// Compared with CodigoPais.CodigoPais in VerificarErros; any other country code makes the
        /// municipality and state checks run with their second argument true.
        /// </summary>
        private const int OPCAO_PAIS_BRASIL = 31;
        #endregion Atributos

        #region Métodos públicos

        /// <summary>
        /// Copies the items into the existing list instead of keeping the caller's reference, so
        /// later changes to the caller's list do not reach this instance; clearing first makes the
        /// call a replacement, not an append. A null argument makes the foreach throw
        /// NullReferenceException.
        /// </summary>
        public void AtribuirListaEnderecos(IList<EnderecoSede> listEnderecoSede)
        {
            _listEnderecoSede.Clear();

            foreach (EnderecoSede obj in listEnderecoSede)
            {
                _listEnderecoSede.Add(obj);
            }
        }

        /// <summary>
        /// Opens a new data object for each call and disposes it through using; the result is
        /// whatever Listar returns for that document number.
        /// </summary>
        public List<EnderecoSede> ListaEnderecos(long numeroSequencialDocumento)
        {
            try
            {
                using (EnderecoSedeDados objEnderecoSedeDados = new EnderecoSedeDados(Database, ASSINATURA_ENDERECO_SEDE))
                {
                    return objEnderecoSedeDados.Listar(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Copies a document's addresses to another document: it loads the old entries, points each
        /// at the new number, makes them the working list and saves. If the old document has no
        /// addresses, the list ends up empty and Salvar does nothing.
        /// </summary>
        public void ReaproveitarFormularioCadastral(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            List<EnderecoSede> listEnderecoSedeAntiga = new List<EnderecoSede>();
            List<EnderecoSede> listEnderecoSedeNova = new List<EnderecoSede>();

            //lista de endereços antigos
            listEnderecoSedeAntiga.AddRange(ListaEnderecos(numeroSequencialDocumentoAntigo));

            foreach (EnderecoSede obj in listEnderecoSedeAntiga)
            {
                // Changing the number before Salvar makes both the delete and the inserts target
                // the new document, so the old document's rows stay untouched; the loaded objects
                // are changed in place.
                obj.FormularioCadastral.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                listEnderecoSedeNova.Add(obj);
            }

            AtribuirListaEnderecos(listEnderecoSedeNova);

            //realiza a inserção para o novo documento
            Salvar();
        }

        /// <summary>
        /// Saving replaces the stored addresses instead of merging with them: it deletes every
        /// address of the first entry's document, updates that document's pending flags, and then
        /// inserts each complete entry. With an empty list none of these steps runs.
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (EnderecoSedeDados objEnderecoSedeDados = new EnderecoSedeDados(Database, ASSINATURA_ENDERECO_SEDE))
                {
                    EnderecoNegocios objEnderecoNegocios = new EnderecoNegocios();

                    if (_listEnderecoSede.Count > 0)
                    {
                        // Exclusão dos endereços existentes.
                        objEnderecoSedeDados.Excluir(_listEnderecoSede[0].FormularioCadastral.Documento);

                        //Atualizar o documento para que não mais possua pendencia.
                        using (DocumentoDados objDocumentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                        {
                            // Runs before any insert, and runs even when no entry passes the
                            // completeness check below.
                            objDocumentoDados.AtualizarPendenciaDocumento(true, false, _listEnderecoSede[0].FormularioCadastral.Documento.NumeroSequencialDocumento);
                        }

                        foreach (EnderecoSede objEnderecoSede in _listEnderecoSede)
                        {
                            // An entry that fails any of these checks is skipped without an error.
                            // Because the delete already ran, such an entry ends up neither stored
                            // nor reported.
                            if (objEnderecoSede != null &&
                                objEnderecoSede.CodigoPais != null &&
                                objEnderecoSede.CodigoCidade != null &&
                                objEnderecoSede.SiglaUnidadeFederativa != null &&
                                objEnderecoSede.TipoEndereco != null &&
                                objEnderecoSede.SubTipoEndereco != null &&
                                objEnderecoSede.NomeLogradouro != string.Empty &&
                                objEnderecoSede.NomeBairro != string.Empty)
                            {
                                // Inclusão do endereço.
                                objEnderecoSede.NumeroSequencialEndereco = objEnderecoNegocios.Salvar(objEnderecoSede);
                                // The generic address is saved first and its returned number is
                                // stored on the entry, so the head-office row written next refers
                                // to that address record.
                                objEnderecoSedeDados.Salvar(objEnderecoSede);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Serializes the whole working list, even when it is empty, but only when _documento is
        /// set; the folder path gets a backslash and NOME_ARQUIVO_XML appended.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;
            if (_documento != null)
            {
                Serializador.SerializarXml(_listEnderecoSede, caminhoArquivo);
            }
        }

        /// <summary>
        /// Reads addresses from XML, binds each one to the document in parametros[0], resolves
        /// country, state and city entries that point to auxiliary tables, adds them to the working
        /// list and saves. A path without ".xml" is treated as a folder, so "C:\dados" becomes
        /// "C:\dados\EnderecoSedeNegocio.xml" while "C:\dados\x.xml" is used unchanged. It returns
        /// null on every path that does not throw.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            if(caminhoArquivo.Contains(".xml") == false)
                caminhoArquivo = caminhoArquivo + @"\" + NOME_ARQUIVO_XML;

            // The first extra parameter is parsed as text with Idioma.Cultura; ImportarXmlQuadro
            // passes its document number here.
            int numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);
            IList<EnderecoSede> lista = null;

            try
            {
                lista = Serializador.DeserializarXml<List<EnderecoSede>>(caminhoArquivo);
                if (lista != null)
                {
                    EstadoNegocios objEstadoNegocios;
                    MunicipioNegocios objMunicipioNegocios;

                    foreach (EnderecoSede objEnderecoSede in lista)
                    {
                        objEnderecoSede.FormularioCadastral.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;

                        // Controla para que não tenha inclusão de endereço no xml
                        objEnderecoSede.TipoAcaoRealizada = TipoAcaoRealizada.Desnecessaria;


                        // A country flagged for the auxiliary table is saved through PaisNegocios,
                        // and the returned object replaces it. This runs before the state is
                        // handled, because a newly saved state takes this country as its Pais.
                        if (objEnderecoSede.CodigoPais.IndicadorUtilizacaoTabelaAuxiliar)
                        {
                            PaisNegocios objPaisNegocios = new PaisNegocios();

                            // Passa dois valores zero 0, para que ele não entre na validação de alteração
                            objEnderecoSede.CodigoPais.CodigoPais = 0;

                            objEnderecoSede.CodigoPais = objPaisNegocios.Salvar(objEnderecoSede.CodigoPais);
                        }

                        // Tries to match the imported state acronym in the domain table. On a hit
                        // it takes the official acronym and code and clears the auxiliary flag. On
                        // a miss it saves the state as a new auxiliary record linked to the
                        // country resolved above.
                        if (objEnderecoSede.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliar)
                        {
                            objEstadoNegocios = new EstadoNegocios();
                            DetalheDominio objDetalhedominioEstado = new DetalheDominio();
                            objDetalhedominioEstado =
                                objEstadoNegocios.SelecionarTabelaDominio(0,
                                                                          objEnderecoSede.SiglaUnidadeFederativa.SiglaEstado);
                            if (objDetalhedominioEstado != null)
                            {
                                objEnderecoSede.SiglaUnidadeFederativa.SiglaEstado =
                                    objDetalhedominioEstado.SiglaOpcaoDominio;
                                objEnderecoSede.SiglaUnidadeFederativa.CodigoEstado =
                                    objDetalhedominioEstado.Dominio.CodigoOpcao;
                                //tirar a referencia de sigla para a tabela auxiliar, porem nao deletar o registro 
                                objEnderecoSede.SiglaUnidadeFederativa.IndicadorUtilizacaoTabelaAuxiliar = false;
                            }
                            else
                            {
                                objEnderecoSede.SiglaUnidadeFederativa.CodigoEstado = 0;
                                objEnderecoSede.SiglaUnidadeFederativa.Pais = objEnderecoSede.CodigoPais;
                                objEnderecoSede.SiglaUnidadeFederativa = objEstadoNegocios.Salvar(objEnderecoSede.SiglaUnidadeFederativa);
                            }
                        }

                        // Runs after the state block because the city lookup filters by the
                        // CodigoEstado just resolved. A match by name takes the domain description
                        // and code; otherwise the city is saved as an auxiliary record under that
                        // state.
                        if (objEnderecoSede.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliar)
                        {
                            objMunicipioNegocios = new MunicipioNegocios();
                            DetalheDominio objDetalheDominioMunicipio = new DetalheDominio();
                            objDetalheDominioMunicipio = objMunicipioNegocios.SelecionarTabelaDominio(0, objEnderecoSede.CodigoCidade.NomeMunicipio, objEnderecoSede.SiglaUnidadeFederativa.CodigoEstado);
                            if (objDetalheDominioMunicipio != null)
                            {
                                objEnderecoSede.CodigoCidade.NomeMunicipio = objDetalheDominioMunicipio.DescricaoOpcaoDominio;
                                objEnderecoSede.CodigoCidade.CodigoMunicipio = objDetalheDominioMunicipio.Dominio.CodigoOpcao;
                                objEnderecoSede.CodigoCidade.IndicadorUtilizacaoTabelaAuxiliar = false;
                            }
                            else
                            {
                                objEnderecoSede.CodigoCidade.CodigoMunicipio = 0;
                                objEnderecoSede.CodigoCidade.Estado = objEnderecoSede.SiglaUnidadeFederativa;
                                objEnderecoSede.CodigoCidade = objMunicipioNegocios.Salvar(objEnderecoSede.CodigoCidade);
                            }
                        }

                        // Entries are appended, so any addresses already in the working list are
                        // saved along with the imported ones.
                        _listEnderecoSede.Add(objEnderecoSede);
                    }

                    // The delete inside Salvar uses the first list entry's document, which is the
                    // imported number unless the list already held entries.
                    Salvar();
                }
                else
                {
                    // Only a null deserialization result is rejected. An empty list is accepted,
                    // and then Salvar saves only entries that were already in the list.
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
        /// Deletes every stored address of the document before importing. Salvar deletes only when
        /// the list is non-empty, so this call is what clears the document when the file holds no
        /// addresses.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            EnderecoSedeDados endSedeDados = new EnderecoSedeDados(Database, ASSINATURA_ENDERECO_SEDE);
            endSedeDados.Excluir(numeroSequencialDocto);
            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Collects problems as Validador entries instead of throwing. Each EnderecoNegocios setter
        /// is used as a check: an exception from it becomes an entry with the exception's message
        /// and a field code string. For optional fields a blank value is reported as ErroIncompleto
        /// and a non-blank rejected value as ErroCritico. For example, a DDD of "  " is incomplete,
        /// while a non-blank DDD the setter rejects is critical.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            IList<Validador> listaValidadores = new List<Validador>();
            EnderecoNegocios objEnderecoNegocios = new EnderecoNegocios();
            // The group key is the TagEndereco app setting without its last character; a value of
            // "X5" gives "X". An empty setting makes Substring throw ArgumentOutOfRangeException.
            GrupoQuadroCampoNegocios objGrupoQuadroCampoNegocios = new GrupoQuadroCampoNegocios(ConfigurationManager.AppSettings["TagEndereco"].ToString().Substring(0, ConfigurationManager.AppSettings["TagEndereco"].ToString().Length - 1), _documento.NumeroSequencialDocumento);

            //VERIFICANDO EXISTENCIA DE UM REGISTRO DO ENDEREÇO DA SEDE
            if (_listEnderecoSede.Count <= 0 ||
                _listEnderecoSede.Exists(member => member.SubTipoEndereco.Dominio.CodigoOpcao == 3) == false)
            {
                // Throwing and catching here yields an exception whose Message is
                // "CAMPO_NAO_PREENCHIDO", so the missing-address entry has the same shape as the
                // field errors. It is raised when the list is empty or no entry has subtype option
                // code 3.
                try
                {
                    throw new Exception("CAMPO_NAO_PREENCHIDO");
                }
                catch (Exception ex)
                {
                    listaValidadores.Add(new Validador(ex.Message, objGrupoQuadroCampoNegocios.RetornaExcecao(ConfigurationManager.AppSettings["TagEndereco"].ToString().Substring(0, ConfigurationManager.AppSettings["TagEndereco"].ToString().Length - 1), TipoVerificacaoErro.ErroIncompleto), "EndereçoSede", ConfigurationManager.AppSettings["TagEndereco"].ToString().Substring(0, ConfigurationManager.AppSettings["TagEndereco"].ToString().Length - 1)));
                }
            }


            //PASSA PELOS REGISTROS INSERIDOS
            foreach (EnderecoSede obj in _listEnderecoSede)
            {
                // Each check has its own try, so one failing field does not stop the others, and a
                // single address can produce several validators.
                try
                {
                    objEnderecoNegocios.AtribuirBairro(obj.NomeBairro);
                }
                catch (Exception ex)
                {
                    listaValidadores.Add(new Validador(ex.Message, objGrupoQuadroCampoNegocios.RetornaExcecao("4", TipoVerificacaoErro.ErroCritico), "EndereçoSede", "4"));
                }
                try
                {
                    objEnderecoNegocios.AtribuirDDDTelefone(obj.NumeroDddTelefone);
                }
                catch (Exception ex)
                {
                    // Trimming decides the severity, so a value of only spaces counts as not
                    // filled in rather than invalid.
                    if (obj.NumeroDddTelefone.Trim() == "")
                    {
                        listaValidadores.Add(new Validador(ex.Message, objGrupoQuadroCampoNegocios.RetornaExcecao("11", TipoVerificacaoErro.ErroIncompleto), "EndereçoSede", "11"));
                    }
                    else
                    {
                        listaValidadores.Add(new Validador(ex.Message, objGrupoQuadroCampoNegocios.RetornaExcecao("11", TipoVerificacaoErro.ErroCritico), "EndereçoSede", "11"));
                    }
                }
                try
                {
                    objEnderecoNegocios.AtribuirTelefone(obj.NumeroTelefone);
                }
                catch (Exception ex)
                {
                    if (obj.NumeroTelefone.Trim() == "")
                    {
                        listaValidadores.Add(new Validador(ex.Message, objGrupoQuadroCampoNegocios.RetornaExcecao("12", TipoVerificacaoErro.ErroIncompleto), "EndereçoSede", "12"));
                    }
                    else
                    {
                        listaValidadores.Add(new Validador(ex.Message, objGrupoQuadroCampoNegocios.RetornaExcecao("12", TipoVerificacaoErro.ErroCritico), "EndereçoSede", "12"));
                    }
                }
                try
                {
                    objEnderecoNegocios.AtribuirDDDFax(obj.NumeroDddFax);
                }
                catch (Exception ex)
                {
                    if (obj.NumeroDddFax.Trim() == "")
                    {
                        listaValidadores.Add(new Validador(ex.Message, objGrupoQuadroCampoNegocios.RetornaExcecao("13", TipoVerificacaoErro.ErroIncompleto), "EndereçoSede", "13"));
                    }
                    else
                    {
                        listaValidadores.Add(new Validador(ex.Message, objGrupoQuadroCampoNegocios.RetornaExcecao("13", TipoVerificacaoErro.ErroCritico), "EndereçoSede", "13"));
                    }
                }
                try
                {
                    objEnderecoNegocios.AtribuirFax(obj.NumeroFax);
                }
                catch (Exception ex)
                {
                    if (obj.NumeroFax.Trim() == "")
                    {
                        listaValidadores.Add(new Validador(ex.Message, objGrupoQuadroCampoNegocios.RetornaExcecao("14", TipoVerificacaoErro.ErroIncompleto), "EndereçoSede", "14"));
                    }
                    else
                    {
                        listaValidadores.Add(new Validador(ex.Message, objGrupoQuadroCampoNegocios.RetornaExcecao("14", TipoVerificacaoErro.ErroCritico), "EndereçoSede", "14"));
                    }
                }
                try
                {
                    objEnderecoNegocios.AtribuirEmail(obj.TextoEnderecoEmail);
                }
                catch (Exception ex)
                {
                    if (obj.TextoEnderecoEmail.Trim() == "")
                    {
                        listaValidadores.Add(new Validador(ex.Message, objGrupoQuadroCampoNegocios.RetornaExcecao("15", TipoVerificacaoErro.ErroIncompleto), "EndereçoSede", "15"));
                    }
                    else
                    {
                        listaValidadores.Add(new Validador(ex.Message, objGrupoQuadroCampoNegocios.RetornaExcecao("15", TipoVerificacaoErro.ErroCritico), "EndereçoSede", "15"));
                    }
                }
                try
                {
                    objEnderecoNegocios.AtribuirLogradouro(obj.NomeLogradouro);
                }
                catch (Exception ex)
                {
                    // Street, CEP, neighbourhood, municipality, country, subtype and state errors
                    // are always critical, even when the value is blank.
                    listaValidadores.Add(new Validador(ex.Message, objGrupoQuadroCampoNegocios.RetornaExcecao("2", TipoVerificacaoErro.ErroCritico), "EndereçoSede", "2"));
                }
                try
                {
                    objEnderecoNegocios.AtribuirCEP(obj.CodigoCep);
                }
                catch (Exception ex)
                {
                    listaValidadores.Add(new Validador(ex.Message, objGrupoQuadroCampoNegocios.RetornaExcecao("5", TipoVerificacaoErro.ErroCritico), "EndereçoSede", "5"));
                }
                try
                {
                    objEnderecoNegocios.AtribuirComplemento(obj.TextoComplementoEndereco);
                }
                catch (Exception ex)
                {
                    if (obj.TextoComplementoEndereco.Trim() == "")
                    {
                        listaValidadores.Add(new Validador(ex.Message, objGrupoQuadroCampoNegocios.RetornaExcecao("3", TipoVerificacaoErro.ErroIncompleto), "EndereçoSede", "3"));
                    }
                    else
                    {
                        listaValidadores.Add(new Validador(ex.Message, objGrupoQuadroCampoNegocios.RetornaExcecao("3", TipoVerificacaoErro.ErroCritico), "EndereçoSede", "3"));
                    }
                }
                try
                {
                    // The second argument is true for every country code other than
                    // OPCAO_PAIS_BRASIL, so non-matching countries are validated under different
                    // rules.
                    objEnderecoNegocios.AtribuirMunicipio(obj.CodigoCidade, (obj.CodigoPais.CodigoPais == OPCAO_PAIS_BRASIL ? false : true));
                }
                catch (Exception ex)
                {
                    listaValidadores.Add(new Validador(ex.Message, objGrupoQuadroCampoNegocios.RetornaExcecao("10", TipoVerificacaoErro.ErroCritico), "EndereçoSede", "10"));
                }
                try
                {
                    objEnderecoNegocios.AtribuirPais(obj.CodigoPais);
                }
                catch (Exception ex)
                {
                    listaValidadores.Add(new Validador(ex.Message, objGrupoQuadroCampoNegocios.RetornaExcecao("7", TipoVerificacaoErro.ErroCritico), "EndereçoSede", "7"));
                }
                try
                {
                    objEnderecoNegocios.AtribuirSubTipoEndereco(obj.SubTipoEndereco);
                }
                catch (Exception ex)
                {
                    listaValidadores.Add(new Validador(ex.Message, objGrupoQuadroCampoNegocios.RetornaExcecao("1", TipoVerificacaoErro.ErroCritico), "EndereçoSede", "1"));
                }
                try
                {
                    objEnderecoNegocios.AtribuirUF(obj.SiglaUnidadeFederativa, (obj.CodigoPais.CodigoPais == OPCAO_PAIS_BRASIL ? false : true));
                }
                catch (Exception ex)
                {
                    listaValidadores.Add(new Validador(ex.Message, objGrupoQuadroCampoNegocios.RetornaExcecao("8", TipoVerificacaoErro.ErroCritico), "EndereçoSede", "8"));
                }
            }
            // An empty result means every address passed every check and a subtype-3 entry exists.
            return listaValidadores;
        }

        /// <summary>
        /// Opens its own data object and returns the count straight from the data layer; the
        /// working list is not consulted.
        /// </summary>
        public long BuscarQuantidadeRegistros(long numeroSequencialDocumento)
        {
            try
            {
                using (EnderecoSedeDados objEnderecoSedeDados = new EnderecoSedeDados(Database, ASSINATURA_ENDERECO_SEDE))
                {
                    return objEnderecoSedeDados.BuscarQuantidadeRegistros(numeroSequencialDocumento);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Only empties the working list; the instance remains usable, and a later Salvar on the
        /// empty list changes nothing in the database.
        /// </summary>
        public void Dispose()
        {
            if (_listEnderecoSede != null)
            {
                if (_listEnderecoSede.Count > 0)
                {
                    _listEnderecoSede.Clear();
                }
            }
        }

        #endregion Métodos públicos
    }
}
