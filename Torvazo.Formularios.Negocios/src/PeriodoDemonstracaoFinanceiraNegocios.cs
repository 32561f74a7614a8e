namespace Torvazo.Formularios.Negocios
{
   using System.Collections.Generic;
   using Torvazo.Formularios.Dados;
   using Torvazo.Formularios.Entidades;
   using Torvazo.Formularios.Excecoes;
   using Torvazo.Formularios.Utilidades;
   using System;

   /// <summary>
   /// Classe de negocios PeriodoDemonstracaoFinanceiraNegocios.
   /// </summary>
   [Serializable]
   public class PeriodoDemonstracaoFinanceiraNegocios : NegociosBase
   {
      #region Variaveis Locais + Gets e Sets

      /*Variaveis que serão utilizadas para ITR*/

      /// <summary>Variavel do período de exercício social em curso</summary>
      private DateTime _dataInicioEmCursoItr;
      /// <summary>Variavel do período de exercício social em curso</summary>
      private DateTime _dataFimEmCursoItr;
      private DateTime _dataInicioTrimestreItr;
      private DateTime _dataFimTrimestreItr;
      private int _numeroTrimestreItr;
      /// <summary>Variavel do período de exercício social anterior</summary>
      private DateTime _dataInicioAnteriorItr;
      /// <summary>Variavel do período de exercício social anterior</summary>
      private DateTime _dataFimAnteriorItr;

      /*Variaveis que serão utilizadas para DFP*/

      /// <summary>Variavel do último período social</summary>
      private DateTime _dataInicioUltimoDfp;
      /// <summary>Variavel do último período social</summary>
      private DateTime _dataFimUltimoDfp;
      /// <summary>Variavel do penúltimo período social</summary>
      private DateTime _dataInicioPenultimoDfp;
      /// <summary>Variavel do penúltimo período social</summary>
      private DateTime _dataFimPenultimoDfp;
      /// <summary>Variavel do antepenúltimo período social</summary>
      private DateTime _dataInicioAntepenultimoDfp;
      /// <summary>Variavel do antepenúltimo período social</summary>
      private DateTime _dataFimAntepenultimoDfp;

      /// <summary>Variavel do número sequencial do documento</summary>
      private Int64 _numeroSequencialDocumento;
      /// <summary>Documento</summary>
      private Documento _documento;

      private PeriodoDemonstracaoFinanceira _periodoDemonstracaoFinanceiraOld;
      private PeriodoDemonstracaoFinanceira _periodoDemonstracaoFinanceira;

      /*Assinaturas dos objetos de relacionamento*/

      /// <summary>Assinatura do objeto DocumentoDados</summary>
      private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
      /// <summary>Assinatura do objeto FormularioCadastralDados</summary>
      private const string ASSINATURA_FORMULARIO_CADASTRAL = "E3BC677D-5911-4605-9B25-D00338E37E50";
      /// <summary>Assinatura do objeto PeriodoDemonstracaoFinanceiraDados</summary>
      private const string ASSINATURA_PERIODO_DEMONSTRACAO_FINANCEIRA = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";

      private const string NOME_ARQUIVO_XML = "PeriodoDemonstracaoFinanceira.xml";

      /// <summary>
      /// Set by any Atribuir call whose value differs from the stored one, and cleared only by
      /// Salvar.
      /// </summary>
      private bool _houveAlteracao = false;
      /// <summary>
      /// When this is true, the Atribuir methods assign values without setting _houveAlteracao, so
      /// values being loaded are not counted as user edits. Nothing in this class sets it.
      /// </summary>
      private bool _carregamentoInicial = false;

      #endregion

      #region Contrutores

      /// <summary>
      /// Loads the document up front. The onlyEnet flag is passed through to
      /// DocumentoDados.Selecionar, which decides its meaning.
      /// </summary>
      public PeriodoDemonstracaoFinanceiraNegocios(Int64 numeroSequencialDocumento, bool onlyEnet)
      {
         //Atribui
         _numeroSequencialDocumento = numeroSequencialDocumento;

         //Instancia
         using (DocumentoDados dadosDocumento = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
         {
            _documento = dadosDocumento.Selecionar(numeroSequencialDocumento, onlyEnet);
         }
      }

      public PeriodoDemonstracaoFinanceiraNegocios(Int64 numeroSequencialDocumento)
      {
         //Atribui
         _numeroSequencialDocumento = numeroSequencialDocumento;

         //Instancia
         using (DocumentoDados dadosDocumento = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
         {
            _documento = dadosDocumento.Selecionar(numeroSequencialDocumento);
         }
      }

      /// <summary>
      /// This constructor leaves the document number at 0 and _documento null. Call
      /// AtribuirNumeroSequencialDocumento before Salvar, Listar or ListarDatas. ListarDatas
      /// dereferences _documento and throws while it is null.
      /// </summary>
      public PeriodoDemonstracaoFinanceiraNegocios()
      {

      }
      #endregion

      #region Importação e Exportação xml

      #region ExportarXml(string caminhoArquivo)
      /// <summary>
      /// Exportar arquivo Xml de Periodos da Demonstração Financeira.
      /// </summary>
      /// <param name="caminhoArquivo">Caminho que será gravado o arquivo.</param>
      public override void ExportarXml(string caminhoArquivo)
      {
         //carregando os dados
         List<PeriodoDemonstracaoFinanceira> periodoDemonstracaoFinanceiraXml = new List<PeriodoDemonstracaoFinanceira>();
         // Exports every period stored for the current document number. An empty list is still
         // serialized.
         periodoDemonstracaoFinanceiraXml.AddRange(this.Listar());

         //Atualiza string de caminho e nome.
         caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;

         //validacao
         if (periodoDemonstracaoFinanceiraXml != null)
         {
            //exporta o xml
            Serializador.SerializarXml<List<PeriodoDemonstracaoFinanceira>>(periodoDemonstracaoFinanceiraXml, caminhoArquivo);
         }
      }
      #endregion

      #region ImportarXml(string caminhoArquivo)
      /// <summary>
      /// Importar arquivo Xml de Periodos da Demonstração Financeira .
      /// </summary>
      /// <param name="caminhoArquivo">Caminho onde se encontra o arquivo.</param>
      public override object ImportarXml(string caminhoArquivo, params object[] parametros)
      {
         try
         {
            //variaveis
            if (!caminhoArquivo.Contains(".xml")) caminhoArquivo = caminhoArquivo + "\\" + NOME_ARQUIVO_XML;
            List<PeriodoDemonstracaoFinanceira> periodoDemonstracaoFinanceiraXml = new List<PeriodoDemonstracaoFinanceira>();

            //deserializa o xml
            periodoDemonstracaoFinanceiraXml = Serializador.DeserializarXml<List<PeriodoDemonstracaoFinanceira>>(caminhoArquivo);

            //validacao
            if (periodoDemonstracaoFinanceiraXml != null && periodoDemonstracaoFinanceiraXml.Count > 0)
            {
               //instancia
               using (PeriodoDemonstracaoFinanceiraDados dados = new PeriodoDemonstracaoFinanceiraDados(Database, ASSINATURA_PERIODO_DEMONSTRACAO_FINANCEIRA))
               {
                  //percorre
                  foreach (PeriodoDemonstracaoFinanceira item in periodoDemonstracaoFinanceiraXml)
                  {
                     //atribui valores
                     item.FormularioDemonstracaoFinanceira.Documento.NumeroSequencialDocumento = Convert.ToInt64(parametros[0]);

                     // Salvar
                     dados.Salvar(item);
                  }
               }
            }
         }
         //captura exceção
         catch (Exception)
         {
            throw;
         }

         return null;
      }
      #endregion

      #region ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
      /// <summary>
      /// Importar xml de Periodos da Demonstração Financeira de uma DFP ou ITR para o sistema do Gerenciador de ENET
      /// </summary>
      /// <param name="caminhoArquivo">String que representa o caminho a ser selecionado na importação do arquivo xml</param>
      /// <param name="numeroSequencialDocto">Número sequencial da entrefa que receberá o arquivo.</param>
      public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
      {
         //instancia
         using (PeriodoDemonstracaoFinanceiraDados periodoDemonstracaoFinanceiraDados = new PeriodoDemonstracaoFinanceiraDados(Database, ASSINATURA_PERIODO_DEMONSTRACAO_FINANCEIRA))
         {
            //Apaga daados antigos
            periodoDemonstracaoFinanceiraDados.Excluir(numeroSequencialDocto);
         }

         //importa os dados pertinentes a este quadro
         return this.ImportarXml(caminhoArquivo, numeroSequencialDocto);
      }
      #endregion

      #region ImportarXmlQuadroITRDFP(string caminhoArquivo, long numeroSequencialDocto)
      /// <summary>
      /// Importar xml de Periodos da Demonstração Financeira de uma DFP ou ITR para o sistema do Gerenciador de IPE.
      /// </summary>
      /// <param name="caminhoArquivo">String que representa o caminho a ser selecionado na importação do arquivo xml</param>
      /// <param name="FormularioAbrir">String que identifiva o tipo de formulário que será produzido.</param>
      /// <param name="numeroSequencialDocto">Número sequencial interno do documento que será enviado.</param>
      public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
      {
         throw new Exception("The method or operation is not implemented.");
      }
      #endregion

      #endregion

      #region VerificarErros
      /// <summary>
      /// Método para receber a lista de erros de validação do Quadro.
      /// </summary> 
      public override IList<Validador> VerificarErros()
      {
         throw new Exception("The method or operation is not implemented.");
      }
      #endregion

      #region Itr

      #region AtribuirDataInicioEmCursoItr
      /// <summary>
      /// Atribui a data que começou o exercício social em curso
      /// </summary>
      /// <param name="data">Data que deve ser atribuída</param> 
      public void AtribuirDataInicioEmCursoItr(string data)
      {
         // Slashes are removed before the emptiness test, so an input made only of separators,
         // such as "  /  /    " from a date mask, counts as blank. A null string throws
         // NullReferenceException here.
         if (data.Replace("/", "").Trim() != "")
         {
            DateTime dataTmp = DateTime.MinValue;

            //validações
            try
            {
               // Parsing follows the application culture in Idioma.Cultura, so the day and month
               // order depends on it. Any parse failure is turned into the DATA_INVALIDA key.
               dataTmp = DateTime.Parse(data, Idioma.Cultura);
            }
            catch (Exception) { throw new ValorInvalidoExcecao("DATA_INVALIDA"); }

            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               // Compares against the previous value before overwriting it. Assigning the same
               // date again leaves the change flag as it was.
               if (_dataInicioEmCursoItr != dataTmp)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataInicioEmCursoItr = dataTmp;

            // DateTime.Parse only returns MinValue when the text is that date, so this rejects it
            // explicitly. MinValue marks an unset field everywhere in this class.
            if (_dataInicioEmCursoItr == DateTime.MinValue)
            {
               throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            //pega a data de constituição da empresa e verifica
            using (var documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
               using (var formularioCadastralDados = new FormularioCadastralDados(Database, ASSINATURA_FORMULARIO_CADASTRAL))
               {
                  // The start date cannot be earlier than the company's incorporation date, which
                  // is read from the registration form linked through DocumentoRelacionado. The
                  // check is skipped when there is no document, no link, no form, or no
                  // incorporation date.
                  var documento = documentoDados.Selecionar(_numeroSequencialDocumento);
                  if (documento != null && documento.DocumentoRelacionado.HasValue)
                  {
                     var formularioCadastral = formularioCadastralDados.Selecionar(documento.DocumentoRelacionado.Value);
                     if (formularioCadastral != null)
                     {
                        if (formularioCadastral.DataConstituicaoEmpresa != DateTime.MinValue)
                        {
                           if (dataTmp < formularioCadastral.DataConstituicaoEmpresa)
                           {
                              throw new ValorInvalidoExcecao("DATA_MENOR_DATA_CONSTITUICAO");
                           }
                        }
                     }
                  }
               }
            }

            //validar com data de termino
            if (_dataFimEmCursoItr != DateTime.MinValue)
            {
               if (_dataInicioEmCursoItr > _dataFimEmCursoItr)
               {
                  throw new ValorInvalidoExcecao("DATA_INICIAL_DEVE_SER_MENOR_IGUAL_DATA_TERMINO");
               }
            }
         }
         else
         {
            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataInicioEmCursoItr != DateTime.MinValue)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataInicioEmCursoItr = DateTime.MinValue;

            // A blank input still clears the stored date before throwing, so the field becomes
            // unset.
            throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
         }
      }
      #endregion

      #region AtribuirDataFimEmCursoItr
      /// <summary>
      /// Atribui a data que terminou o exercício social em curso 
      /// </summary>
      /// <param name="data">Data que deve ser atribuída</param> 
      public void AtribuirDataFimEmCursoItr(string data)
      {
         if (data.Replace("/", "").Trim() != "")
         {
            DateTime dataTmp = DateTime.MinValue;

            //validações
            try
            {
               dataTmp = DateTime.Parse(data, Idioma.Cultura);
            }
            catch (Exception) { throw new ValorInvalidoExcecao("DATA_INVALIDA"); }

            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataFimEmCursoItr != dataTmp)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataFimEmCursoItr = dataTmp;
            if (_dataFimEmCursoItr == DateTime.MinValue)
            {
               throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            //validar com data de inicio
            if (_dataInicioEmCursoItr != DateTime.MinValue)
            {
               if (_dataFimEmCursoItr < _dataInicioEmCursoItr)
               {
                  throw new ValorInvalidoExcecao("DATA_TERMINO_DEVE_SER_MAIOR_DATA_INICIAL");
               }
            }
         }
         else
         {
            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataFimEmCursoItr != DateTime.MinValue)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataFimEmCursoItr = DateTime.MinValue;

            throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
         }
      }
      #endregion

      #region AtribuirDataInicioTrimestreItr
      /// <summary>
      /// Atribui a data de inicio do trimestre 
      /// </summary>
      /// <param name="data">Data que deve ser atribuída</param> 
      public void AtribuirDataInicioTrimestreItr(string data)
      {
         if (data.Replace("/", "").Trim() != "")
         {
            DateTime dataTmp = DateTime.MinValue;

            //validações
            try
            {
               dataTmp = DateTime.Parse(data, Idioma.Cultura);
            }
            catch (Exception) { throw new ValorInvalidoExcecao("DATA_INVALIDA"); }

            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataInicioTrimestreItr != dataTmp)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataInicioTrimestreItr = dataTmp;

            if (_dataInicioTrimestreItr == DateTime.MinValue)
            {
               throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            if (_dataInicioEmCursoItr != DateTime.MinValue && _dataFimEmCursoItr != DateTime.MinValue)
            {
               if (_dataInicioTrimestreItr < _dataInicioEmCursoItr || _dataInicioTrimestreItr > _dataFimEmCursoItr)
               {
                  throw new ValorInvalidoExcecao("DATA_INICIAL_DEVE_ESTAR_ENTRE_O_PERIDO_EXERCICIO_SOCIAL_EM_CURSO");
               }
            }

            if (_dataFimTrimestreItr != DateTime.MinValue)
            {
               if (_dataInicioTrimestreItr > _dataFimTrimestreItr)
               {
                  throw new ValorInvalidoExcecao("DATA_INICIAL_DEVE_SER_MENOR_IGUAL_DATA_TERMINO");
               }
            }
         }
         else
         {
            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataInicioTrimestreItr != DateTime.MinValue)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataInicioTrimestreItr = DateTime.MinValue;

            throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
         }
      }
      #endregion

      #region AtribuirDataFimTrimestreItr
      /// <summary>
      /// Atribui a data que terminou o trimestre 
      /// </summary>
      /// <param name="data">Data que deve ser atribuída</param> 
      public void AtribuirDataFimTrimestreItr(string data)
      {
         if (data.Replace("/", "").Trim() != "")
         {
            DateTime dataTmp = DateTime.MinValue;

            //validações
            try
            {
               dataTmp = DateTime.Parse(data, Idioma.Cultura);
            }
            catch (Exception) { throw new ValorInvalidoExcecao("DATA_INVALIDA"); }

            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataFimTrimestreItr != dataTmp)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataFimTrimestreItr = dataTmp;

            if (_dataFimTrimestreItr == DateTime.MinValue)
            {
               throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            // Quarter end dates before 01/01/2011 are rejected. The literal is converted with the
            // current thread culture, and under a culture with the day first or the month first it
            // means the same date.
            if (_dataFimTrimestreItr < System.Convert.ToDateTime("01/01/2011"))
            {
               throw new ValorInvalidoExcecao("MENSAGEM_DATA_CORTE");
            }

            // The quarter must lie inside the fiscal year in progress, but only once both dates of
            // that year are set.
            if (_dataInicioEmCursoItr != DateTime.MinValue && _dataFimEmCursoItr != DateTime.MinValue)
            {
               if (_dataFimTrimestreItr < _dataInicioEmCursoItr || _dataFimTrimestreItr > _dataFimEmCursoItr)
               {
                  throw new ValorInvalidoExcecao("DATA_TERMINO_DEVE_ESTAR_ENTRE_O_PERIDO_EXERCICIO_SOCIAL_EM_CURSO");
               }
            }

            if (_dataInicioTrimestreItr != DateTime.MinValue)
            {
               if (_dataFimTrimestreItr < _dataInicioTrimestreItr)
               {
                  throw new ValorInvalidoExcecao("DATA_TERMINO_DEVE_SER_MAIOR_DATA_INICIAL");
               }
            }
            else
            {
               // This branch only runs when the quarter start is MinValue. The end is never
               // MinValue here, because it was rejected above, so this always throws
               // PREENCHER_DATAS_PERIODO.
               if (_dataFimTrimestreItr != DateTime.MinValue)
               {
                  throw new ValorInvalidoExcecao("PREENCHER_DATAS_PERIODO");
               }
            }
         }
         else
         {
            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataFimTrimestreItr != DateTime.MinValue)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataFimTrimestreItr = DateTime.MinValue;

            throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
         }
      }
      #endregion

      #region AtribuirNumeroTrimestreItr
      /// <summary>
      /// Atribui o numero que identifica o trimestre a que o mesmo se refere
      /// </summary>
      /// <param name="numero">Número que deve ser atribuído</param> 
      public void AtribuirNumeroTrimestreItr(string numero)
      {
         if (!string.IsNullOrEmpty(numero))
         {
            int numeroTmp = 0;
            //validações
            try
            {
               // Uses int.Parse with the application culture. Text that is not an integer, or that
               // overflows Int32, is reported as VALOR_INVALIDO.
               numeroTmp = int.Parse(numero, Idioma.Cultura);
            }
            catch (Exception) { throw new ValorInvalidoExcecao("VALOR_INVALIDO"); }

            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_numeroTrimestreItr != numeroTmp)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _numeroTrimestreItr = numeroTmp;

            if (_numeroTrimestreItr == 0)
            {
               throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            // Valid values are 1 to 7. Zero is caught first and reported as CAMPO_OBRIGATORIO
            // instead of as out of range.
            if (_numeroTrimestreItr < 1 || _numeroTrimestreItr > 7)
            {
               throw new ValorInvalidoExcecao("PERIODO_DEVE_SER_DE_1_A_7");
            }
         }
         else
         {
            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_numeroTrimestreItr != 0)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _numeroTrimestreItr = 0;

            throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
         }
      }
      #endregion

      #region AtribuirDataInicioAnteriorItr
      /// <summary>
      /// Atribui a data que começou o exercício social anterior
      /// </summary>
      /// <param name="data">Data que deve ser atribuída</param> 
      public void AtribuirDataInicioAnteriorItr(string data)
      {
         // The previous fiscal year is optional. A blank value clears the date without throwing,
         // unlike the dates of the year in progress.
         if (data.Replace("/", "").Trim() != "")
         {
            DateTime dataTmp = DateTime.MinValue;

            //validações
            try
            {
               dataTmp = DateTime.Parse(data, Idioma.Cultura);
            }
            catch (Exception) { throw new ValorInvalidoExcecao("DATA_INVALIDA"); }

            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataInicioAnteriorItr != dataTmp)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataInicioAnteriorItr = dataTmp;

            //validar com data de termino
            if (_dataFimAnteriorItr != DateTime.MinValue)
            {
               if (_dataInicioAnteriorItr > _dataFimAnteriorItr)
               {
                  throw new ValorInvalidoExcecao("DATA_INICIAL_DEVE_SER_MENOR_IGUAL_DATA_TERMINO");
               }
               // The previous year's end must not be after the end of the year in progress. Here
               // equal dates pass. In AtribuirDataFimAnteriorItr equal dates are rejected.
               if (_dataFimEmCursoItr < _dataFimAnteriorItr)
               {
                  throw new ValorInvalidoExcecao("DATA_DEVE_SER_MENOR_PERIODO_EM_CURSO");
               }
            }
         }
         else
         {
            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataInicioAnteriorItr != DateTime.MinValue)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataInicioAnteriorItr = DateTime.MinValue;
         }
      }
      #endregion

      #region AtribuirDataFimAnteriorItr
      /// <summary>
      /// Atribui a data que terminou o exercício social anterior 
      /// </summary>
      /// <param name="data">Data que deve ser atribuída</param> 
      public void AtribuirDataFimAnteriorItr(string data)
      {
         if (data.Replace("/", "").Trim() != "")
         {
            DateTime dataTmp = DateTime.MinValue;

            //validações
            try
            {
               dataTmp = DateTime.Parse(data, Idioma.Cultura);
            }
            catch (Exception) { throw new ValorInvalidoExcecao("DATA_INVALIDA"); }

            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataFimAnteriorItr != dataTmp)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataFimAnteriorItr = dataTmp;

            //validar com data de inicio
            if (_dataInicioAnteriorItr != DateTime.MinValue)
            {
               if (_dataFimAnteriorItr < _dataInicioAnteriorItr)
               {
                  throw new ValorInvalidoExcecao("DATA_TERMINO_DEVE_SER_MAIOR_DATA_INICIAL");
               }
               // The previous year must end strictly before the year in progress ends and must
               // start strictly before it starts. If the in-progress dates are unset (MinValue),
               // both tests fail and this throws.
               if (_dataFimEmCursoItr <= _dataFimAnteriorItr)
               {
                  throw new ValorInvalidoExcecao("DATA_DEVE_SER_MENOR_PERIODO_EM_CURSO");
               }
               if (_dataInicioEmCursoItr <= _dataInicioAnteriorItr)
               {
                  throw new ValorInvalidoExcecao("DATA_DEVE_SER_MENOR_PERIODO_EM_CURSO");
               }
            }
            else
            {
               // The end of the previous year is only accepted after its start has been entered.
               if (_dataFimAnteriorItr != DateTime.MinValue)
               {
                  throw new ValorInvalidoExcecao("PREENCHER_DATAS_PERIODO");
               }
            }
         }
         else
         {
            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataFimAnteriorItr != DateTime.MinValue)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataFimAnteriorItr = DateTime.MinValue;
            // Clearing the end while the start is still filled throws, so a half-filled previous
            // period is reported. The end is cleared before the throw.
            if (_dataInicioAnteriorItr != DateTime.MinValue)
            {
               throw new ValorInvalidoExcecao("PREENCHER_DATAS_PERIODO");
            }
         }
      }
      #endregion

      #endregion

      #region DFP

      #region AtribuirDataInicioUltimoDfp
      /// <summary>
      /// Atribui a data que começou o exercício social último 
      /// </summary>
      /// <param name="data">Data que deve ser atribuída</param> 
      public void AtribuirDataInicioUltimoDfp(string data)
      {
         if (data.Replace("/", "").Trim() != "")
         {
            DateTime dataTmp = DateTime.MinValue;


            //validações
            try
            {
               dataTmp = DateTime.Parse(data, Idioma.Cultura);
            }
            catch (Exception) { throw new ValorInvalidoExcecao("DATA_INVALIDA"); }

            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataInicioUltimoDfp != dataTmp)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataInicioUltimoDfp = dataTmp;

            if (_dataInicioUltimoDfp == DateTime.MinValue)
            {
               throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            //pega a data de constituição da empresa e verifica
            using (var documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
               using (var formularioCadastralDados = new FormularioCadastralDados(Database, ASSINATURA_FORMULARIO_CADASTRAL))
               {
                  var documento = documentoDados.Selecionar(_numeroSequencialDocumento);
                  if (documento != null && documento.DocumentoRelacionado.HasValue)
                  {
                     var formularioCadastral = formularioCadastralDados.Selecionar(documento.DocumentoRelacionado.Value);
                     if (formularioCadastral != null)
                     {
                        if (formularioCadastral.DataConstituicaoEmpresa != DateTime.MinValue)
                        {
                           if (dataTmp < formularioCadastral.DataConstituicaoEmpresa)
                           {
                              throw new ValorInvalidoExcecao("DATA_MENOR_DATA_CONSTITUICAO");
                           }
                        }
                     }
                  }
               }
            }

            //validar com data de termino
            if (_dataFimUltimoDfp != DateTime.MinValue)
            {
               if (_dataInicioUltimoDfp > _dataFimUltimoDfp)
               {
                  throw new ValorInvalidoExcecao("DATA_INICIAL_DEVE_SER_MENOR_IGUAL_DATA_TERMINO");
               }
            }
         }
         else
         {
            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataInicioUltimoDfp != DateTime.MinValue)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataInicioUltimoDfp = DateTime.MinValue;

            throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
         }
      }
      #endregion

      #region AtribuirDataFimUltimoDfp
      /// <summary>
      /// Atribui a data que terminou o exercício social último
      /// </summary>
      /// <param name="data">Data que deve ser atribuída</param> 
      public void AtribuirDataFimUltimoDfp(string data)
      {
         if (data.Replace("/", "").Trim() != "")
         {
            DateTime dataTmp = DateTime.MinValue;

            //validações
            try
            {
               dataTmp = DateTime.Parse(data, Idioma.Cultura);
            }
            catch (Exception) { throw new ValorInvalidoExcecao("DATA_INVALIDA"); }

            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataFimUltimoDfp != dataTmp)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataFimUltimoDfp = dataTmp;

            if (_dataFimUltimoDfp == DateTime.MinValue)
            {
               throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
            }

            // The end of the last fiscal year must not be earlier than 31/12/2010. The cutoff is
            // built from its year, month and day, so it does not depend on the thread culture.
            if (_dataFimUltimoDfp < new DateTime(2010, 12, 31))
            {
               throw new ValorInvalidoExcecao("MENSAGEM_DATA_CORTE");
            }

            //validar com data de inicio
            if (_dataInicioUltimoDfp != DateTime.MinValue)
            {
               if (_dataFimUltimoDfp < _dataInicioUltimoDfp)
               {
                  throw new ValorInvalidoExcecao("DATA_TERMINO_DEVE_SER_MAIOR_DATA_INICIAL");
               }
            }
         }
         else
         {
            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataFimUltimoDfp != DateTime.MinValue)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataFimUltimoDfp = DateTime.MinValue;

            throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");
         }
      }
      #endregion

      #region AtribuirDataInicioPenultimoDfp
      /// <summary>
      /// Atribui a data que começou o exercício social penúltimo
      /// </summary>
      /// <param name="data">Data que deve ser atribuída</param> 
      public void AtribuirDataInicioPenultimoDfp(string data)
      {
         if (data.Replace("/", "").Trim() != "")
         {
            DateTime dataTmp = DateTime.MinValue;

            //validações
            try
            {
               dataTmp = DateTime.Parse(data, Idioma.Cultura);
            }
            catch (Exception) { throw new ValorInvalidoExcecao("DATA_INVALIDA"); }

            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataInicioPenultimoDfp != dataTmp)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataInicioPenultimoDfp = dataTmp;

            // The second-to-last year must start strictly before the last year, checked once the
            // last year's start is set.
            if (_dataInicioUltimoDfp != DateTime.MinValue)
            {
               if (_dataInicioPenultimoDfp >= _dataInicioUltimoDfp)
               {
                  throw new ValorInvalidoExcecao("DATA_INICIAL_PENULTIMO_EX_DEVE_SER_MENOR_DATA_INICIAL_ULTIMO");
               }
            }

            if (_dataFimPenultimoDfp != DateTime.MinValue)
            {
               if (_dataInicioPenultimoDfp > _dataFimPenultimoDfp)
               {
                  throw new ValorInvalidoExcecao("DATA_INICIAL_DEVE_SER_MENOR_IGUAL_DATA_TERMINO");
               }
            }
         }
         else
         {
            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataInicioPenultimoDfp != DateTime.MinValue)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataInicioPenultimoDfp = DateTime.MinValue;
         }
      }
      #endregion

      #region AtribuirDataFimPenultimoDfp
      /// <summary>
      /// Atribui a data que terminou o exercício social penúltimo
      /// </summary> 
      /// <param name="data">Data que deve ser atribuída</param> 
      public void AtribuirDataFimPenultimoDfp(string data)
      {
         if (data.Replace("/", "").Trim() != "")
         {
            DateTime dataTmp = DateTime.MinValue;

            //validações
            try
            {
               dataTmp = DateTime.Parse(data, Idioma.Cultura);
            }
            catch (Exception) { throw new ValorInvalidoExcecao("DATA_INVALIDA"); }

            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataFimPenultimoDfp != dataTmp)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataFimPenultimoDfp = dataTmp;

            if (_dataInicioPenultimoDfp != DateTime.MinValue)
            {
               if (_dataFimPenultimoDfp < _dataInicioPenultimoDfp)
               {
                  throw new ValorInvalidoExcecao("DATA_TERMINO_DEVE_SER_MAIOR_DATA_INICIAL");
               }
            }
            else
            {
               if (_dataFimPenultimoDfp != DateTime.MinValue)
               {
                  throw new ValorInvalidoExcecao("PREENCHER_DATAS_PERIODO");
               }
            }
            // No MinValue guard applies here. While the last year's start is unset, any real end
            // date exceeds MinValue and throws DATA_FINAL_PENULTIMO_EX_DEVE_SER_MENOR_ULTIMO, so
            // the last year has to be entered first. Equal dates pass.
            if (_dataFimPenultimoDfp > _dataInicioUltimoDfp)
            {
               throw new ValorInvalidoExcecao("DATA_FINAL_PENULTIMO_EX_DEVE_SER_MENOR_ULTIMO");
            }

         }
         else
         {
            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataFimPenultimoDfp != DateTime.MinValue)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataFimPenultimoDfp = DateTime.MinValue;
            // The second-to-last period is optional, but clearing its end while its start is set
            // is rejected.
            if (_dataInicioPenultimoDfp != DateTime.MinValue)
            {
               throw new ValorInvalidoExcecao("PREENCHER_DATAS_PERIODO");
            }
         }
      }
      #endregion

      #region AtribuirDataInicioAntepenultimoDfp
      /// <summary>
      /// Atribui a data que começou o exercício social antepenúltimo
      /// </summary>
      /// <param name="data">Data que deve ser atribuída</param> 
      public void AtribuirDataInicioAntepenultimoDfp(string data)
      {
         if (data.Replace("/", "").Trim() != "")
         {
            DateTime dataTmp = DateTime.MinValue;

            //validações
            try
            {
               dataTmp = DateTime.Parse(data, Idioma.Cultura);
            }
            catch (Exception) { throw new ValorInvalidoExcecao("DATA_INVALIDA"); }

            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataInicioAntepenultimoDfp != dataTmp)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataInicioAntepenultimoDfp = dataTmp;

            if (_dataInicioPenultimoDfp != DateTime.MinValue)
            {
               if (_dataInicioAntepenultimoDfp >= _dataInicioPenultimoDfp)
               {
                  throw new ValorInvalidoExcecao("DATA_INICIAL_ANTEPENULTIMO_EX_DEVE_SER_MENOR_DATA_INICIAL_PENULTIMO");
               }
            }

            if (_dataFimAntepenultimoDfp != DateTime.MinValue)
            {
               if (_dataInicioAntepenultimoDfp > _dataFimAntepenultimoDfp)
               {
                  throw new ValorInvalidoExcecao("DATA_INICIAL_DEVE_SER_MENOR_IGUAL_DATA_TERMINO");
               }
            }
         }
         else
         {
            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataInicioAntepenultimoDfp != DateTime.MinValue)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataInicioAntepenultimoDfp = DateTime.MinValue;
         }
      }
      #endregion

      #region AtribuirDataFimAntepenultimoDf
      /// <summary>
      /// Atribui a data que terminou o exercício social antepenúltimo
      /// </summary>
      /// <param name="data">Data que deve ser atribuída</param> 
      public void AtribuirDataFimAntepenultimoDf(string data)
      {
         if (data.Replace("/", "").Trim() != "")
         {
            DateTime dataTmp = DateTime.MinValue;

            //validações
            try
            {
               dataTmp = DateTime.Parse(data, Idioma.Cultura);
            }
            catch (Exception) { throw new ValorInvalidoExcecao("DATA_INVALIDA"); }

            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataFimAntepenultimoDfp != dataTmp)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataFimAntepenultimoDfp = dataTmp;

            if (_dataInicioAntepenultimoDfp != DateTime.MinValue)
            {
               if (_dataFimAntepenultimoDfp < _dataInicioAntepenultimoDfp)
               {
                  throw new ValorInvalidoExcecao("DATA_TERMINO_DEVE_SER_MAIOR_DATA_INICIAL");
               }
            }
            else
            {
               if (_dataFimAntepenultimoDfp != DateTime.MinValue)
               {
                  throw new ValorInvalidoExcecao("PREENCHER_DATAS_PERIODO");
               }
            }

            // Same rule one year earlier: this end date must not be after the start of the
            // second-to-last year. With that start unset, this always throws.
            if (_dataFimAntepenultimoDfp > _dataInicioPenultimoDfp)
            {
               throw new ValorInvalidoExcecao("DATA_FINAL_ANTEPENULTIMO_EX_DEVE_SER_MENOR_OU_IGUAL_PENULTIMO");
            }
         }
         else
         {
            //verificar se houve alteracao
            if (!_carregamentoInicial)
            {
               if (_dataFimAntepenultimoDfp != DateTime.MinValue)
               {
                  _houveAlteracao = true;
               }
            }

            //valores
            _dataFimAntepenultimoDfp = DateTime.MinValue;
            if (_dataInicioAntepenultimoDfp != DateTime.MinValue)
            {
               throw new ValorInvalidoExcecao("PREENCHER_DATAS_PERIODO");
            }
         }
      }
      #endregion

      #endregion

      #region Salvar
      /// <summary>
      /// Método para salvar.
      /// </summary> 
      public void Salvar()
      {
         try
         {
            // The parameterless constructor leaves _documento null. When that happens the document
            // is loaded here from _numeroSequencialDocumento, so that number must be set before
            // Salvar is called. If the lookup returns null, the next line throws.
            if (_documento == null)
            {
               using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
               {
                  //preenche a entidade documento e documento anterior
                  _documento = documentoDados.Selecionar(_numeroSequencialDocumento);
               }
            }

            //Pega o número sequencial do documento..
            _numeroSequencialDocumento = _documento.NumeroSequencialDocumento;

            using (PeriodoDemonstracaoFinanceiraDados dados = new PeriodoDemonstracaoFinanceiraDados(Database, ASSINATURA_PERIODO_DEMONSTRACAO_FINANCEIRA))
            {
               // Every saved period is tied to the filled-in financial statement form of this
               // document, which RetornarEntidadePreenchida returns on each call.
               using (FormularioDemonstracaoFinanceiraNegocios formularioDemonstracaoFinanceiraNegocios = new FormularioDemonstracaoFinanceiraNegocios(_numeroSequencialDocumento))
               {
                  //verificar se o formulário é ITR ou demonstrações financeiras
                  if (_documento.CodigoTipoDocumento == 3)
                  {
                     //Itr
                     // periodo em curso
                     if (_dataInicioEmCursoItr != DateTime.MinValue && _dataFimEmCursoItr != DateTime.MinValue)
                     {
                        //entidade antiga
                        _periodoDemonstracaoFinanceiraOld = new PeriodoDemonstracaoFinanceira();
                        // Selecionar reads the stored row for the same period number. A null
                        // result means the row does not exist yet and is inserted. Otherwise the
                        // new entity is passed to Atualizar together with the old one.
                        _periodoDemonstracaoFinanceiraOld = this.Selecionar(1);

                        //entidade nova
                        _periodoDemonstracaoFinanceira = new PeriodoDemonstracaoFinanceira(
                           formularioDemonstracaoFinanceiraNegocios.RetornarEntidadePreenchida(),
                           1,
                           _dataInicioEmCursoItr,
                           _dataFimEmCursoItr,
                           0);

                        if (_periodoDemonstracaoFinanceiraOld == null) //Salva
                        {
                           dados.Salvar(_periodoDemonstracaoFinanceira);
                        }
                        else //Atualiza
                        {
                           dados.Atualizar(_periodoDemonstracaoFinanceira, _periodoDemonstracaoFinanceiraOld);
                        }

                     }

                     //periodo trimestre
                     if (_dataInicioTrimestreItr != DateTime.MinValue && _dataFimTrimestreItr != DateTime.MinValue)
                     {
                        //entidade antiga
                        _periodoDemonstracaoFinanceiraOld = new PeriodoDemonstracaoFinanceira();
                        _periodoDemonstracaoFinanceiraOld = this.Selecionar(2);

                        //entidade nova
                        _periodoDemonstracaoFinanceira = new PeriodoDemonstracaoFinanceira(
                           formularioDemonstracaoFinanceiraNegocios.RetornarEntidadePreenchida(),
                           2,
                           _dataInicioTrimestreItr,
                           _dataFimTrimestreItr,
                           _numeroTrimestreItr);

                        if (_periodoDemonstracaoFinanceiraOld == null) //Salva
                        {
                           dados.Salvar(_periodoDemonstracaoFinanceira);
                        }
                        else //Atualiza
                        {
                           dados.Atualizar(_periodoDemonstracaoFinanceira, _periodoDemonstracaoFinanceiraOld);
                        }
                     }

                     //Itr
                     //periodo anterior
                     if (_dataInicioAnteriorItr != DateTime.MinValue && _dataFimAnteriorItr != DateTime.MinValue)
                     {
                        //entidade antiga
                        _periodoDemonstracaoFinanceiraOld = new PeriodoDemonstracaoFinanceira();
                        _periodoDemonstracaoFinanceiraOld = this.Selecionar(3);

                        //entidade nova
                        _periodoDemonstracaoFinanceira = new PeriodoDemonstracaoFinanceira(
                           formularioDemonstracaoFinanceiraNegocios.RetornarEntidadePreenchida(),
                           3,
                           _dataInicioAnteriorItr,
                           _dataFimAnteriorItr,
                           0);

                        if (_periodoDemonstracaoFinanceiraOld == null) //Salva
                        {
                           dados.Salvar(_periodoDemonstracaoFinanceira);
                        }
                        else //Atualiza
                        {
                           dados.Atualizar(_periodoDemonstracaoFinanceira, _periodoDemonstracaoFinanceiraOld);
                        }
                     }

                     //periodo acumulado atual
                     if (_dataInicioEmCursoItr != DateTime.MinValue && _dataFimTrimestreItr != DateTime.MinValue)
                     {
                        //entidade antiga
                        _periodoDemonstracaoFinanceiraOld = new PeriodoDemonstracaoFinanceira();
                        _periodoDemonstracaoFinanceiraOld = this.Selecionar(4);

                        //entidade nova
                        _periodoDemonstracaoFinanceira = new PeriodoDemonstracaoFinanceira(
                           formularioDemonstracaoFinanceiraNegocios.RetornarEntidadePreenchida(),
                           4,
                           _dataInicioEmCursoItr,
                           _dataFimTrimestreItr,
                           0);

                        if (_periodoDemonstracaoFinanceiraOld == null) //Salva
                        {
                           dados.Salvar(_periodoDemonstracaoFinanceira);
                        }
                        else //Atualiza
                        {
                           dados.Atualizar(_periodoDemonstracaoFinanceira, _periodoDemonstracaoFinanceiraOld);
                        }
                     }

                     //periodo trimestral anterior
                     if (_dataInicioTrimestreItr != DateTime.MinValue && _dataFimTrimestreItr != DateTime.MinValue && _dataInicioAnteriorItr != DateTime.MinValue)
                     {
                        //entidade antiga
                        _periodoDemonstracaoFinanceiraOld = new PeriodoDemonstracaoFinanceira();
                        _periodoDemonstracaoFinanceiraOld = this.Selecionar(5);

                        // Period 5 is the current quarter moved back one year, e.g. a quarter of
                        // 01/04/2012 to 30/06/2012 is stored as 01/04/2011 to 30/06/2011. AddYears
                        // keeps the day unless it does not exist in the target year, so 29/02/2012
                        // becomes 28/02/2011.
                        DateTime dataInicioTrimestreAnterior = _dataInicioTrimestreItr.AddYears(-1);
                        DateTime dataFimTrimestreAnterior = _dataFimTrimestreItr.AddYears(-1);

                        //entidade nova
                        _periodoDemonstracaoFinanceira = new PeriodoDemonstracaoFinanceira(
                           formularioDemonstracaoFinanceiraNegocios.RetornarEntidadePreenchida(),
                           5,
                           dataInicioTrimestreAnterior,
                           dataFimTrimestreAnterior,
                           0);

                        if (_periodoDemonstracaoFinanceiraOld == null) //Salva
                        {
                           dados.Salvar(_periodoDemonstracaoFinanceira);
                        }
                        else //Atualiza
                        {
                           dados.Atualizar(_periodoDemonstracaoFinanceira, _periodoDemonstracaoFinanceiraOld);
                        }
                     }

                     //periodo acumulado anterior
                     if (_dataInicioEmCursoItr != DateTime.MinValue && _dataFimTrimestreItr != DateTime.MinValue && _dataInicioAnteriorItr != DateTime.MinValue)
                     {
                        //entidade antiga
                        _periodoDemonstracaoFinanceiraOld = new PeriodoDemonstracaoFinanceira();
                        _periodoDemonstracaoFinanceiraOld = this.Selecionar(6);

                        DateTime dataInicioAcumuladoAnterior = _dataInicioEmCursoItr.AddYears(-1);
                        DateTime dataFimAcumuladoAnterior = _dataFimTrimestreItr.AddYears(-1);

                        //entidade nova
                        _periodoDemonstracaoFinanceira = new PeriodoDemonstracaoFinanceira(
                           formularioDemonstracaoFinanceiraNegocios.RetornarEntidadePreenchida(),
                           6,
                           dataInicioAcumuladoAnterior,
                           dataFimAcumuladoAnterior,
                           0);

                        if (_periodoDemonstracaoFinanceiraOld == null) //Salva
                        {
                           dados.Salvar(_periodoDemonstracaoFinanceira);
                        }
                        else //Atualiza
                        {
                           dados.Atualizar(_periodoDemonstracaoFinanceira, _periodoDemonstracaoFinanceiraOld);
                        }
                     }
                  }
                  else if (_documento.CodigoTipoDocumento == 4)
                  {
                     //Dfp
                     //periodo último
                     if (_dataInicioUltimoDfp != DateTime.MinValue && _dataFimUltimoDfp != DateTime.MinValue)
                     {
                        //entidade antiga
                        _periodoDemonstracaoFinanceiraOld = new PeriodoDemonstracaoFinanceira();
                        _periodoDemonstracaoFinanceiraOld = this.Selecionar(1);

                        //entidade nova
                        _periodoDemonstracaoFinanceira = new PeriodoDemonstracaoFinanceira(
                           formularioDemonstracaoFinanceiraNegocios.RetornarEntidadePreenchida(),
                           1,
                           _dataInicioUltimoDfp,
                           _dataFimUltimoDfp,
                           0);

                        if (_periodoDemonstracaoFinanceiraOld == null) //Salva
                        {
                           dados.Salvar(_periodoDemonstracaoFinanceira);
                        }
                        else //Atualiza
                        {
                           dados.Atualizar(_periodoDemonstracaoFinanceira, _periodoDemonstracaoFinanceiraOld);
                        }

                     }

                     //periodo penúltimo
                     if (_dataInicioPenultimoDfp != DateTime.MinValue && _dataFimPenultimoDfp != DateTime.MinValue)
                     {
                        //entidade antiga
                        _periodoDemonstracaoFinanceiraOld = new PeriodoDemonstracaoFinanceira();
                        _periodoDemonstracaoFinanceiraOld = this.Selecionar(2);

                        //entidade nova
                        _periodoDemonstracaoFinanceira = new PeriodoDemonstracaoFinanceira(
                           formularioDemonstracaoFinanceiraNegocios.RetornarEntidadePreenchida(),
                           2,
                           _dataInicioPenultimoDfp,
                           _dataFimPenultimoDfp,
                           0);

                        if (_periodoDemonstracaoFinanceiraOld == null) //Salva
                        {
                           dados.Salvar(_periodoDemonstracaoFinanceira);
                        }
                        else //Atualiza
                        {
                           dados.Atualizar(_periodoDemonstracaoFinanceira, _periodoDemonstracaoFinanceiraOld);
                        }
                     }

                     //periodo antepenultimo
                     if (_dataInicioAntepenultimoDfp != DateTime.MinValue && _dataFimAntepenultimoDfp != DateTime.MinValue)
                     {
                        //entidade antiga
                        _periodoDemonstracaoFinanceiraOld = new PeriodoDemonstracaoFinanceira();
                        _periodoDemonstracaoFinanceiraOld = this.Selecionar(3);

                        //entidade nova
                        _periodoDemonstracaoFinanceira = new PeriodoDemonstracaoFinanceira(
                           formularioDemonstracaoFinanceiraNegocios.RetornarEntidadePreenchida(),
                           3,
                           _dataInicioAntepenultimoDfp,
                           _dataFimAntepenultimoDfp,
                           0);

                        if (_periodoDemonstracaoFinanceiraOld == null) //Salva
                        {
                           dados.Salvar(_periodoDemonstracaoFinanceira);
                        }
                        else //Atualiza
                        {
                           dados.Atualizar(_periodoDemonstracaoFinanceira, _periodoDemonstracaoFinanceiraOld);
                        }
                     }
                  }
               }
            }

            //atualiza pendencia
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
               // The pending flag is refreshed only after all period writes succeed. An exception
               // in the block above skips this step and also keeps _houveAlteracao set.
               documentoDados.AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }

            // Clears the change flag only after a successful save, so an unsaved edit is still
            // reported after a failed save.
            _houveAlteracao = false;
         }
         //captura exceção
         catch (Exception)
         {
            throw;
         }
      }
      #endregion

      #region Excluir
      /// <summary>
      /// Exclui o Periodos da Demonstração Financeira.
      /// </summary>
      public void Excluir()
      {
         try
         {
            //instancia
            using (PeriodoDemonstracaoFinanceiraDados dados = new PeriodoDemonstracaoFinanceiraDados(Database, ASSINATURA_PERIODO_DEMONSTRACAO_FINANCEIRA))
            {
               // Deletes every period of the current document, then marks the document's pending
               // state.
               dados.Excluir(_numeroSequencialDocumento);
            }

            //atualiza pendencia
            using (DocumentoDados documentoDados = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
            {
               documentoDados.AtualizarPendenciaDocumento(true, false, _numeroSequencialDocumento);
            }
         }
         //captura exceção
         catch (Exception)
         {
            throw;
         }
      }
      #endregion

      #region ExcluirPeriodo
      /// <summary>
      /// Excluir um período da Demonstração Financeira
      /// </summary>
      /// <param name="numeroSequencialDocumento">Número sequencial do documento</param>
      /// <param name="numeroIdentificacaoPeriodo">Número de identificação do período</param>
      public void ExcluirPeriodo(Int64 numeroSequencialDocumento, int numeroIdentificacaoPeriodo)
      {
         try
         {
            //instancia
            using (PeriodoDemonstracaoFinanceiraDados dados = new PeriodoDemonstracaoFinanceiraDados(Database, ASSINATURA_PERIODO_DEMONSTRACAO_FINANCEIRA))
            {
               // Removes a single period by the number given as a parameter and does not touch the
               // pending state.
               dados.ExcluirPeriodo(numeroSequencialDocumento, numeroIdentificacaoPeriodo);
            }
         }
         //captura exceção
         catch (Exception)
         {
            throw;
         }
      }
      #endregion

      #region Listar
      /// <summary>
      /// Listar os Periodos da Demonstração Financeira.
      /// </summary>
      public IList<PeriodoDemonstracaoFinanceira> Listar()
      {
         //instancia
         using (PeriodoDemonstracaoFinanceiraDados dados = new PeriodoDemonstracaoFinanceiraDados(Database, ASSINATURA_PERIODO_DEMONSTRACAO_FINANCEIRA))
         {
            return dados.Listar(_numeroSequencialDocumento);
         }
      }
      #endregion

      #region Selecionar
      /// <summary>
      /// Selecionar um Periodo da Demonstração Financeira.
      /// </summary>
      /// <param name="numeroIdentificacaoPeriodo">Número de Identificação do Periodo da Demonstração Financeira.</param>
      public PeriodoDemonstracaoFinanceira Selecionar(int numeroIdentificacaoPeriodo)
      {
         //instancia
         using (PeriodoDemonstracaoFinanceiraDados dados = new PeriodoDemonstracaoFinanceiraDados(Database, ASSINATURA_PERIODO_DEMONSTRACAO_FINANCEIRA))
         {
            return dados.Selecionar(_numeroSequencialDocumento, numeroIdentificacaoPeriodo);
         }
      }
      #endregion

      #region ListarDatas
      /// <summary>
      /// Listar as datas dos períodos
      /// </summary>
      public void ListarDatas()
      {
         // Only periods 1 to 3 are loaded back into the fields. ITR periods 4 to 6 are derived
         // again on every save. The dates are assigned directly, so no validation runs and no
         // change is recorded.
         foreach (PeriodoDemonstracaoFinanceira item in this.Listar())
         {
            //verificar se o formulário é ITR ou demonstrações financeiras
            if (_documento.CodigoTipoDocumento == 3)
            {
               //ITR
               //periodo atual
               if (item.NumeroIdentificacaoPeriodo == 1)
               {
                  _dataInicioEmCursoItr = item.DataInicioPeriodo;
                  _dataFimEmCursoItr = item.DataFimPeriodo;
               }
               //periodo trimestral
               if (item.NumeroIdentificacaoPeriodo == 2)
               {
                  _dataInicioTrimestreItr = item.DataInicioPeriodo;
                  _dataFimTrimestreItr = item.DataFimPeriodo;
                  // Only period 2 carries the quarter number. The other periods are saved with 0.
                  _numeroTrimestreItr = item.NumeroTrimestre;
               }
               //periodo anterior
               if (item.NumeroIdentificacaoPeriodo == 3)
               {
                  _dataInicioAnteriorItr = item.DataInicioPeriodo;
                  _dataFimAnteriorItr = item.DataFimPeriodo;
               }
            }
            else if (_documento.CodigoTipoDocumento == 4)
            {
               //DFP
               //periodo atual
               if (item.NumeroIdentificacaoPeriodo == 1)
               {
                  _dataInicioUltimoDfp = item.DataInicioPeriodo;
                  _dataFimUltimoDfp = item.DataFimPeriodo;
               }
               //periodo penultimo
               if (item.NumeroIdentificacaoPeriodo == 2)
               {
                  _dataInicioPenultimoDfp = item.DataInicioPeriodo;
                  _dataFimPenultimoDfp = item.DataFimPeriodo;
               }
               //periodo antepenultimo
               if (item.NumeroIdentificacaoPeriodo == 3)
               {
                  _dataInicioAntepenultimoDfp = item.DataInicioPeriodo;
                  _dataFimAntepenultimoDfp = item.DataFimPeriodo;
               }
            }
         }
      }
      #endregion

      #region RetornarDataInicioEmCursoItr
      /// <summary>
      /// Retorna a data de inicio em curso
      /// </summary>
      /// <returns>DateTime que representa a data de inicio do período de exercício social em curso.</returns>
      public DateTime RetornarDataInicioEmCursoItr()
      {
         return _dataInicioEmCursoItr;
      }
      #endregion

      #region RetornarDataFimEmCursoItr
      /// <summary>
      /// Retorna a data de termino em curso.
      /// </summary>
      /// <returns>DateTime que representa a data de termino do período de exercício social em curso.</returns>
      public DateTime RetornarDataFimEmCursoItr()
      {
         return _dataFimEmCursoItr;
      }
      #endregion

      #region RetornarDataInicioTrimestreItr
      /// <summary>
      /// Retorna a data de inicio do trimestre.
      /// </summary>
      /// <returns>DateTime que representa a data de inicio do trimestre.</returns>
      public DateTime RetornarDataInicioTrimestreItr()
      {
         return _dataInicioTrimestreItr;
      }
      #endregion

      #region RetornarDataFimTrimestreItr
      /// <summary>
      /// Retorna a data de termino do trimestre.
      /// </summary>
      /// <returns>DateTime que representa a data de termino do trimestre.</returns>
      public DateTime RetornarDataFimTrimestreItr()
      {
         return _dataFimTrimestreItr;
      }
      #endregion

      #region RetornarNumeroTrimestreItr
      /// <summary>
      /// Retorna o número do trimestre refente ao período.
      /// </summary>
      /// <returns>int que representa o número do trimestre.</returns>
      public int RetornarNumeroTrimestreItr()
      {
         return _numeroTrimestreItr;
      }
      #endregion

      #region RetornarDataInicioAnteriorItr
      /// <summary>
      /// Retorna a data de inicio do exercício anterior.
      /// </summary>
      /// <returns>DateTime que representa a data de inicio do período de exercício social.</returns>
      public DateTime RetornarDataInicioAnteriorItr()
      {
         return _dataInicioAnteriorItr;
      }
      #endregion

      #region RetornarDataFimAnteriorItr
      /// <summary>
      /// Retorna a data de termino do exercício anterior.
      /// </summary>
      /// <returns>DateTime que representa a data de termino do período de exercício social.</returns>
      public DateTime RetornarDataFimAnteriorItr()
      {
         return _dataFimAnteriorItr;
      }
      #endregion

      #region RetornarDataInicioUltimoDfp
      /// <summary>
      /// Retorna a data de inicio do último período
      /// </summary>
      /// <returns>DateTime que representa a data de inicio do período de exercício social.</returns>
      public DateTime RetornarDataInicioUltimoDfp()
      {
         return _dataInicioUltimoDfp;
      }
      #endregion

      #region RetornarDataFimUltimoDfp
      /// <summary>
      /// Retorna a data de termino do último período
      /// </summary>
      /// <returns>DateTime que representa a data de termino do período de exercício social.</returns>
      public DateTime RetornarDataFimUltimoDfp()
      {
         return _dataFimUltimoDfp;
      }
      #endregion

      #region RetornarDataInicioPenultimoDfp
      /// <summary>
      /// Retorna a data de inicio do penúltimo período
      /// </summary>
      /// <returns>DateTime que representa a data de inicio do período de exercício social.</returns>
      public DateTime RetornarDataInicioPenultimoDfp()
      {
         return _dataInicioPenultimoDfp;
      }
      #endregion

      #region RetornarDataFimPenultimoDfp
      /// <summary>
      /// Retorna a data de termino do penúltimo período
      /// </summary>
      /// <returns>DateTime que representa a data de termino do período de exercício social.</returns>
      public DateTime RetornarDataFimPenultimoDfp()
      {
         return _dataFimPenultimoDfp;
      }
      #endregion

      #region RetornarDataInicioAntepenultimoDfp
      /// <summary>
      /// Retorna a data do início do antepenúltimo período
      /// </summary>
      /// <returns>DateTime que representa a data de inicio do período de exercício social.</returns>
      public DateTime RetornarDataInicioAntepenultimoDfp()
      {
         return _dataInicioAntepenultimoDfp;
      }
      #endregion

      #region RetornarDataFimAntepenultimoDfp
      /// <summary>
      /// Retorna a data do termino do antepenúltimo período
      /// </summary>
      /// <returns>DateTime que representa a data de termino do período de exercício social.</returns>
      public DateTime RetornarDataFimAntepenultimoDfp()
      {
         return _dataFimAntepenultimoDfp;
      }
      #endregion

      #region AtribuirNumeroSequencialDocumento
      /// <summary>
      /// Atribui o número sequencial do documento.
      /// </summary>
      /// <param name="numeroSequencialDocumento">Número sequencial do documento.</param>
      public void AtribuirNumeroSequencialDocumento(Int64 numeroSequencialDocumento)
      {
         // Does not reload _documento, so after changing the number on an instance that already
         // has a document, Salvar still uses the loaded document's number.
         _numeroSequencialDocumento = numeroSequencialDocumento;
      }
      #endregion
   }
}
