using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Dados;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// Business rules for the board, council and committee entry of one filing; the working entry
    /// lives in _diretoria and is what Salvar() and ExportarXml persist.
    /// </summary>
    [Serializable]
    public class DiretoriaConselhoComiteNegocios : NegociosBase
    {
        /// <summary>
        /// Passed to every DiretoriaConselhoComiteDados instance created here, so all data access
        /// in this class uses the same value.
        /// </summary>
        private const string ASSINATURA = "6E07EE1C-47D8-4dd1-A65C-50DB710A4C21";
        private const string NOME_ARQUIVO_XML = "DiretoriaConselhoComiteNegocios.xml";

        /// <summary>
        /// Variáveis Globais
        /// </summary>
        
        private bool _houveAlteracao = false;
        /// <summary>
        /// Only stored and returned here; nothing in this class reads it to change behaviour.
        /// </summary>
        private bool _carregamentoInicial = false;
        private bool _isHouveAlteracaoCampoChave = false;
        private DiretoriaConselhoComite _diretoria;


        /// <summary>
        /// Exposes a flag the caller sets itself; setting it has no effect inside this class.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        /// <summary>
        /// Set by the Atribuir methods when a value differs from the current one, and cleared only
        /// after a successful Salvar() or Salvar(list).
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
        }

        /// <summary>
        /// Reflects only the most recent AtribuirCodDiretoriaConselhoComite call: true when that
        /// call changed the code, false when it passed the same code.
        /// </summary>
        public bool IsHouveAlteracaoCampoChave
        {
            get { return _isHouveAlteracaoCampoChave; }
        }

        /// <summary>
        /// Função Construtora- Inicia a variável global diretoria.
        /// </summary>
        /// <param name="documento">documento : Documento</param>
        public DiretoriaConselhoComiteNegocios ( Documento documento )
        {
            // Always creates a fresh entry, so the number and code start at their defaults until
            // assigned or loaded through CopiaDiretoria or ImportarXml.
            _diretoria = new DiretoriaConselhoComite ();
            _diretoria.Documento = documento;
        }

        /// <summary>
        /// Atribui o documento a variavel global de DiretoriaConselhoComite
        /// </summary>
        /// <param name="doc">doc : Documento</param>
        public void AtribuirDocumento ( Documento doc )
        {
            // A null document is ignored, so the entry keeps its current document rather than
            // losing it.
            if ( doc != null )
                _diretoria.Documento = doc;

        }

        /// <summary>
        /// Atribui o codigo da diretoria conselho e comite na variavel global de negocios, de acordo com os parametros passados
        /// </summary>
        /// <param name="cod">cod : int</param>
       
        public void AtribuirCodDiretoriaConselhoComite ( int cod )
        {
            // The change flags are set before the zero check, so a call with 0 throws but still
            // leaves HouveAlteracao true when the stored code was non-zero.
            if (  _diretoria.CodDiretoriaConselhoComite != cod )
            {
                _houveAlteracao = true;
                _isHouveAlteracaoCampoChave = true;              
            }
            else
            {
                _isHouveAlteracaoCampoChave = false;
            }

            // Zero is rejected, so the stored code is left unchanged whenever 0 is passed.
            if ( cod == 0  )
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            _diretoria.CodDiretoriaConselhoComite = cod;

        }
        /// <summary>
        /// Atribui a situacao da diretoria na variavel global de negocios, de acordo com os parametros passados
        /// </summary>
        /// <param name="isDefinidoStatusCompanhia">isDefinidoStatusCompanhia : bool</param>
        public void AtribuirStatusCompanhia ( bool isDefinidoStatusCompanhia )
        {
            // Flags a change only on a real difference; passing the current value leaves
            // HouveAlteracao as it was.
            if ( _diretoria.IsDefinidoStatusCompanhia != isDefinidoStatusCompanhia )
            {
                _houveAlteracao = true;             
            }            

            _diretoria.IsDefinidoStatusCompanhia = isDefinidoStatusCompanhia;

        }

       
        /// <summary>
        /// Retorna o codigo da diretoria da variavel global
        /// </summary>
        public int RetornarCodDiretoriaConselhoComite()
        {
            return _diretoria.CodDiretoriaConselhoComite;
        }


        /// <summary>
        /// Retorna o status da companhia da variavel global
        /// </summary>
        public bool RetornarStatusCompanhia()
        {
            return _diretoria.IsDefinidoStatusCompanhia;
        }

        
        /// <summary>
        /// Copia a diretoria somente no aspecto lógico
        /// </summary>
        /// <param name="diretoria">diretoria : DiretoriaConselhoComite</param>
        public void CopiaDiretoria(DiretoriaConselhoComite diretoria)
        {
            // Rebuilds a new entity from the four fields, so later changes to the argument object
            // are not seen through _diretoria.
            _diretoria = new DiretoriaConselhoComite(diretoria.Documento,diretoria.NumeroDiretoriaConselhoComite, diretoria.IsDefinidoStatusCompanhia, diretoria.CodDiretoriaConselhoComite);
        }

        /// <summary>
        /// Salva uma DiretoriaConselhoComite passada como parâmetro no banco
        /// </summary>
        /// <param name="diretoriaConselhoComite">diretoriaConselhoComite : DiretoriaConselhoComite</param>
        public void Salvar( DiretoriaConselhoComite diretoriaConselhoComite )
        {
            try
            {
                // The data object is disposed before the filing is marked pending, so the pending
                // update happens outside its scope.
                using ( DiretoriaConselhoComiteDados dados = new DiretoriaConselhoComiteDados ( Database, ASSINATURA ) )
                {
                    dados.Salvar ( diretoriaConselhoComite );
                }
                // Marks the filing as pending only after the save returns; if the save throws, the
                // pending flag is not touched.
                AtualizarPendenciaDocumento ( true, false, diretoriaConselhoComite.Documento.NumeroSequencialDocumento );
            }
            catch ( Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// Salva DiretoriaConselhoComite no banco
        /// </summary>
        public void Salvar()
        {
            using (DiretoriaConselhoComiteDados dados = new DiretoriaConselhoComiteDados(Database, ASSINATURA))
            {
                try
                {

                    DiretoriaConselhoComite diretoriaConselhoComite = new DiretoriaConselhoComite();
                    // The number is the lookup key: a missing row means insert, an existing row is
                    // passed as the previous state so the data layer can compare old and new.
                    diretoriaConselhoComite = dados.Selecionar(_diretoria.NumeroDiretoriaConselhoComite);

                    if (diretoriaConselhoComite == null)
                    {
                        dados.Salvar(_diretoria);
                    }
                    else
                    {
                        dados.Atualizar(_diretoria, diretoriaConselhoComite);
                    }
                    // _houveAlteracao is cleared only after both the write and the pending update
                    // succeed; a failure leaves it true so the change is still reported.
                    AtualizarPendenciaDocumento  ( true, false, _diretoria.Documento.NumeroSequencialDocumento );
                    _houveAlteracao = false;

                }
                catch (Exception)
                {
                    throw;
                }

            }
        }


        /// <summary>
        /// Apagar as DiretoriaConselhoComite que não estão na View
        /// </summary>
        /// <param name="lstDiretoriaComparacao">lstDiretoriaComparacao : List<DiretoriaConselhoComite></param>
        private void ExcluiNaoExistentes(List<DiretoriaConselhoComite> lstDiretoriaComparacao)
        {
            // Deletes every stored entry whose number is absent from the given list;
            // an empty list deletes all entries that Listar returns.
            IList<DiretoriaConselhoComite> lst = null;
            bool encontrou = false;

            lst = new List<DiretoriaConselhoComite>();

            using (DiretoriaConselhoComiteDados dados = new DiretoriaConselhoComiteDados(Database, ASSINATURA))
            {
                //Pega toda a Lista de Componente da base
                lst = dados.Listar();

                foreach (DiretoriaConselhoComite diretorias_Excluir in lst)
                {
                    foreach (DiretoriaConselhoComite diretoriaObjeto in lstDiretoriaComparacao)
                    {
                        // Only the number must match; an entry whose code changed on screen
                        // is kept here and updated by Salvar.
                        if (diretorias_Excluir.NumeroDiretoriaConselhoComite == diretoriaObjeto.NumeroDiretoriaConselhoComite)
                        {
                            encontrou = true;
                            break;
                        }
                        else if (encontrou)
                        {
                            break;
                        }

                    }
                    //Se não foi encontrado na lista, exclui da base
                    if (!encontrou)
                    {
                        dados.Excluir(diretorias_Excluir.NumeroDiretoriaConselhoComite, diretorias_Excluir.Documento.NumeroSequencialDocumento);
                    }
                    // Reset for each stored entry so a match on one entry does not protect the
                    // next.
                    encontrou = false;
                }
            }

            // Marks the filing pending even when nothing was deleted.
            AtualizarPendenciaDocumento ( true, false, _diretoria.Documento.NumeroSequencialDocumento );
        }

        /// <summary>
        /// Salva a DiretoriaConselhoComite passada como parâmetro no banco
        /// </summary>
        /// <param name="lstDiretorias"> lstDiretorias: List<DiretoriaConselhoComite></param>
        public void Salvar(List<DiretoriaConselhoComite> lstDiretorias)
        {
            DiretoriaConselhoComite diretoriaConselhoAtualizar  = null;
            try
            {
                using (DiretoriaConselhoComiteDados dados = new DiretoriaConselhoComiteDados(Database, ASSINATURA))
                {
                    // Deletions run first, against the list as given, before new entries get a
                    // number; entries with number 0 never match a stored row.
                    ExcluiNaoExistentes(lstDiretorias);

                    foreach (DiretoriaConselhoComite diretoria in lstDiretorias)
                    {
                        //Se a DiretoriaConselhoComite não tiver número, insere; senão atualiza
                        if (diretoria.NumeroDiretoriaConselhoComite == 0)
                        {
                            dados.Salvar(diretoria);
                        }
                        else
                        {
                            //Pega DiretoriaConselhoComite que será atualizada, para checar quais mudanças serão feitas
                            
                            diretoriaConselhoAtualizar = dados.Selecionar(diretoria.NumeroDiretoriaConselhoComite);

                            if ( diretoriaConselhoAtualizar != null )
                            {
                                dados.Atualizar(diretoria, diretoriaConselhoAtualizar);
                            }

                            diretoriaConselhoAtualizar = null;

                        }
                    }
                    _houveAlteracao = false;
                }
            }
            catch (Exception)
            {
                throw;

            }
        }


         /// <summary>
        /// Atualiza uma DiretoriaConselhoComite passada como parâmetro no banco
        /// </summary>
        /// <param name="diretoriaConselhoComite">diretoriaConselhoComite : DiretoriaConselhoComite</param>
        /// <param name="diretoriaConselhoComiteAnterior">diretoriaConselhoComiteAnterior : DiretoriaConselhoComite</param>
        public void Atualizar(DiretoriaConselhoComite diretoriaConselhoComite, DiretoriaConselhoComite diretoriaConselhoComiteAnterior)
        {
            try
            {
                using (DiretoriaConselhoComiteDados dados = new DiretoriaConselhoComiteDados(Database, ASSINATURA))
                {
                    dados.Atualizar(diretoriaConselhoComite, diretoriaConselhoComiteAnterior);
                }
                // Uses the document of _diretoria, not of the updated entry, to mark the filing
                // pending.
                AtualizarPendenciaDocumento ( true, false, _diretoria.Documento.NumeroSequencialDocumento );
            }
            catch (Exception)
            {
                throw;
            }
        }

     
        /// <summary>
        /// Retorna o DiretoriaConselhoComite de acordo com o chave passado por parâmetro
        /// </summary>
        /// <param name="numeroDiretoriaConselhoComite">numeroDiretoriaConselhoComite : int</param>
        /// <returns>DiretoriaConselhoComite : DiretoriaConselhoComite</returns>
        public DiretoriaConselhoComite Selecionar(int numeroDiretoriaConselhoComite)
        {
            using (DiretoriaConselhoComiteDados dados = new DiretoriaConselhoComiteDados(Database, ASSINATURA))
            {
                try
                {
                    return dados.Selecionar(numeroDiretoriaConselhoComite);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }


        /// <summary>
        /// Retorna as DiretoriaConselhoComite da base
        /// </summary>
        /// <returns>IList<DiretoriaConselhoComite> : IList<DiretoriaConselhoComite></returns>
        public IList<DiretoriaConselhoComite> Listar()
        {
            using (DiretoriaConselhoComiteDados dados = new DiretoriaConselhoComiteDados(Database, ASSINATURA))
            {
                try
                {
                    return dados.Listar();
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }
         

        /// <summary>
        /// Lista Dominios
        /// </summary>
        /// <param name="versaoDominioRecursivo"></param>
        /// <param name="tipoDominio"></param>
        /// <param name="tipoDominioRecursivo"></param>
        /// <param name="opcaoDominio"></param>
        private IList<DetalheDominio> ListarDominios(short versaoDominioRecursivo,
                                                    TipoDominio tipoDominio,
                                                    TipoDominio tipoDominioRecursivo,
                                                    short opcaoDominio)
        {
            DominioNegocios dminNegocios = new DominioNegocios();
            // The domain version current for this filing and domain type; the caller's
            // versaoDominioRecursivo is passed through separately.
            short versaoDominio = Convert.ToInt16(dminNegocios.RetornarDominioAtual(_diretoria.Documento.NumeroSequencialDocumento, (int)tipoDominio).NumeroVersaoDominio.ToString());


            IList<DetalheDominio> lstOpcoesDoDominio = dminNegocios.ListarDominios(Idioma.IdiomaConfigurado,
                                                                                       versaoDominio,
                                                                                       versaoDominioRecursivo,
                                                                                       tipoDominio,
                                                                                       tipoDominioRecursivo,
                                                                                       opcaoDominio);
            return lstOpcoesDoDominio;
        }

        public List<DetalheDominio> ListarDiretorias ()
        {
            // The cast assumes DominioNegocios.ListarDominios returns a List; any other IList
            // implementation would make this cast throw.
            return (List<DetalheDominio>)ListarDominios(0,
                TipoDominio.TBF03DiretoriaConselhoComite,
                TipoDominio.TBF00DominiosPadraes,
                0);

        }

           
        /// <summary>
        /// Verificar existência de Constraint no banco
        /// </summary>
        /// <param name="numeroPk">numeroPk: int</param>
        /// <returns>TRUE OR FALSE: bool</returns>
        public Boolean VerificarExisteConstraint(int numeroPk)
        {
            // Zero is the unsaved-entry number, so it is treated as having no dependent rows
            // without querying the database.
            if (numeroPk == 0) return false;

            using (DiretoriaConselhoComiteDados dados = new DiretoriaConselhoComiteDados(Database, ASSINATURA))
            {
                return dados.VerificarExisteConstraint(numeroPk);
            }
        }


        /// <summary>
        ///   Copia os dados da versão anterior quando houve mudança de leiaute
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo">Pk da versão do atual</param>
        /// <param name="numeroSequencialDocumentoAntigo">Pk da versão anterior</param>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (DiretoriaConselhoComiteDados dados = new DiretoriaConselhoComiteDados(Database, ASSINATURA))
            {
                List<Entidades.DiretoriaConselhoComite> DiretoriaAntigas = new List<DiretoriaConselhoComite>();

                // Copied into a local list first, so the loop saves entries without iterating the
                // source returned by the data layer.
                DiretoriaAntigas.AddRange(dados.Listar(numeroSequencialDocumentoAntigo));

                foreach ( DiretoriaConselhoComite diretoria in DiretoriaAntigas )
                {
                    // Each old entry is repointed to the new filing and saved as a new row.
                    diretoria.Documento.NumeroSequencialDocumento = numeroSequencialDocumentoNovo;
                    dados.Salvar(diretoria);
                }
            }
        }

        /// <param name="caminhoArquivo"></param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // The fixed file name is appended, so caminhoArquivo must be a directory path.
            caminhoArquivo += @"\" + NOME_ARQUIVO_XML;

            if (_diretoria != null)
            {
                Serializador.SerializarXml<DiretoriaConselhoComite>(_diretoria, caminhoArquivo);
            }
        }

        /// <param name="caminhoArquivo"></param>
        /// <param name="parametros"></param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            //Concatena o nome do arquivo com o caminho passado
            if (!caminhoArquivo.Contains(".xml")) caminhoArquivo += @"\" + NOME_ARQUIVO_XML;

            // parametros[0] is required and must parse as an int; a long filing number above int
            // range makes the parse throw.
            int idDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);
            DiretoriaConselhoComite diretoria = null;
            try
            {
                diretoria = Serializador.DeserializarXml<DiretoriaConselhoComite>(caminhoArquivo);

                if (diretoria != null)
                {
                    _diretoria = diretoria;
                    // The imported entry is rebound to the target filing before saving, whatever
                    // filing number the XML carried.
                    _diretoria.Documento.NumeroSequencialDocumento = idDocumento;

                    Salvar(_diretoria);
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
          public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (DiretoriaConselhoComiteDados dados = new DiretoriaConselhoComiteDados(Database, ASSINATURA))
            {
                // Existing entries of the filing are deleted first, so the import replaces rather
                // than merges; if the import then fails, the deletion has already happened.
                dados.Excluir(numeroSequencialDocto);
            }

            return ImportarXml(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }


    }
}
