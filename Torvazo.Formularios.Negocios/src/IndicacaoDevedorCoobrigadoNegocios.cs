#region Usings

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Excecoes;

#endregion

namespace Torvazo.Formularios.Negocios
{
    /// NEGóCIOS PARA A INDICAçãO DE DEVEDOR E COOBRIGADO
    [Serializable]
    public class IndicacaoDevedorCoobrigadoNegocios : NegociosBase
    {
        #region Declaracoes

        /// LISTA DAS ENTIDADES
        private List<IndicacaoDevedorCoobrigado> _listaIndicacaoDevedorCoobrigado = null;
        private ValorMobiliarioSecuritizadora _valorMobiliarioSecuritizadora;
        private Boolean _houveAlteracao = false;

        /// DOCUMENTO 2.38 FS-E - Indicação de Devedor/Coobrigado
        private const string ASSINATURA_FORMULARIO_FSE = "4B50A099-FBD8-43b7-8BF3-87D8624E24B8";
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string NOME_ARQUIVO_XML = "IndicacaoDevedorCoobrigado.xml";

        /// ENTIDADES
        private Documento _documento = new Documento();

        #endregion

        #region Construtores

        /// <summary>
        /// The security and its records are loaded at once, and missing data is replaced by empty
        /// entities, so the indexed accessors find something to read.
        /// </summary>
        public IndicacaoDevedorCoobrigadoNegocios(long numeroSequencialDocumento, Int32 numeroIdentificacaoValorMobiliario)
        {
            _listaIndicacaoDevedorCoobrigado = new List<IndicacaoDevedorCoobrigado>();
            _valorMobiliarioSecuritizadora = new ValorMobiliarioSecuritizadora();

            /// BUSCA DA SECURITIZADORA
            ValorMobiliarioSecuritizadoraNegocios vms = new ValorMobiliarioSecuritizadoraNegocios();
            // Selecionar may return null. That case is handled below, after the list is loaded.
            _valorMobiliarioSecuritizadora = vms.Selecionar(numeroSequencialDocumento, numeroIdentificacaoValorMobiliario);

            /// ATRIBUINDO DOCUMENTOS AOS CAMPOS
            _documento.NumeroSequencialDocumento = numeroSequencialDocumento;

            /// LISTANDO INDICAÇÃO DE DEVEDOR E COOBRIGADO PARA FSE
            _listaIndicacaoDevedorCoobrigado = Listar(numeroIdentificacaoValorMobiliario);

            /// INICIANDO A ENTIDADE DE VALOR MOBILIARIO SECURITIZADORA, CASO NÃO TENHA SIDO INICIALIZADA
            if (_valorMobiliarioSecuritizadora == null)
            {
                _valorMobiliarioSecuritizadora = new ValorMobiliarioSecuritizadora();
            }

            /// INICIANDO A ENTIDADE DE INDICAÇÃO DE DEVEDOR E COOBRIGADO CASO ESTEJA NULLA
            if (_listaIndicacaoDevedorCoobrigado == null)
            {
                // Five blank entries stand for the five rows of the form when nothing is stored.
                // A shorter non-null list is padded below with blank entries up to five.
                _listaIndicacaoDevedorCoobrigado = new List<IndicacaoDevedorCoobrigado>();
                _listaIndicacaoDevedorCoobrigado.Add(new IndicacaoDevedorCoobrigado());
                _listaIndicacaoDevedorCoobrigado.Add(new IndicacaoDevedorCoobrigado());
                _listaIndicacaoDevedorCoobrigado.Add(new IndicacaoDevedorCoobrigado());
                _listaIndicacaoDevedorCoobrigado.Add(new IndicacaoDevedorCoobrigado());
                _listaIndicacaoDevedorCoobrigado.Add(new IndicacaoDevedorCoobrigado());

                // The blanks get the security id so that Salvar does not skip them.
                foreach (IndicacaoDevedorCoobrigado idc in _listaIndicacaoDevedorCoobrigado)
                {
                    idc.NumeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliario;
                }
            }

            while (_listaIndicacaoDevedorCoobrigado.Count < 5)
            {
                IndicacaoDevedorCoobrigado idcVazio = new IndicacaoDevedorCoobrigado();
                idcVazio.NumeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliario;
                _listaIndicacaoDevedorCoobrigado.Add(idcVazio);
            }
        }

        /// <summary>
        /// Construtor vazio, criado devido a geração da negocios de importacao...
        /// </summary>
        public IndicacaoDevedorCoobrigadoNegocios()
        {
            // Five blank entries with security id 0. Salvar skips them until an id is assigned.
            _valorMobiliarioSecuritizadora = new ValorMobiliarioSecuritizadora();
            _listaIndicacaoDevedorCoobrigado = new List<IndicacaoDevedorCoobrigado>();
            _listaIndicacaoDevedorCoobrigado.Add(new IndicacaoDevedorCoobrigado());
            _listaIndicacaoDevedorCoobrigado.Add(new IndicacaoDevedorCoobrigado());
            _listaIndicacaoDevedorCoobrigado.Add(new IndicacaoDevedorCoobrigado());
            _listaIndicacaoDevedorCoobrigado.Add(new IndicacaoDevedorCoobrigado());
            _listaIndicacaoDevedorCoobrigado.Add(new IndicacaoDevedorCoobrigado());
        }


        #endregion

        #region Métodos

        #region  FUNÇÕES DE GERAÇÃO DO XML

        public override void ExportarXml(string caminhoArquivo)
        {
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            return null;
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // Calling this always throws.
            throw new Exception("The method or operation is not implemented.");
        }


        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            return null;
        }

        #endregion

        #region FUNÇÕES DE VALIDAÇÃO

        public override IList<Validador> VerificarErros()
        {
            // Calling this always throws, so validation must go through the Atribuir methods,
            // which throw ValorInvalidoExcecao per field.
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region  Métodos referentes a FSE

        /// <summary>
        /// Atualiza a lista de indicações de devedor e coobrigado da grid da tela no caso de uma importação
        /// </summary>
        /// <param name="lista">Lista de indicacoes de devedor e coobrigado importada do arquivo xml</param>
        public void SalvarImportacao(List<IndicacaoDevedorCoobrigado> lista)
        {
            // The imported list is cut to its first five entries, as in Listar, so the form never
            // holds more than five debtors or co-obligors. A shorter list is kept exactly as
            // given; null leaves the list empty.
            _listaIndicacaoDevedorCoobrigado = new List<IndicacaoDevedorCoobrigado>();

            if (lista != null && lista.Count >= 5)
            {
                for (Int32 i = 0; i < 5; i++)
                {
                    _listaIndicacaoDevedorCoobrigado.Add(lista[i]);
                }
            }
            else if (lista != null)
            {
                _listaIndicacaoDevedorCoobrigado = lista;
            }

            // Saving replaces every stored record of the current security with the entries now
            // held.
            Salvar();
        }

        /// <summary>
        /// SALVA AS INFORMACOES FORNECIDAS NO FSE - INDICACAO DE DEVEDOR E COOBRIGADO
        /// </summary>
        public void Salvar()
        {
            try
            {
                using (IndicacaoDevedorCoobrigadoDados idcd = new IndicacaoDevedorCoobrigadoDados(Database, ASSINATURA_FORMULARIO_FSE))
                {
                    // The delete is keyed on the security loaded by the constructor and on the
                    // ids held by the entries, so old rows of every target security are cleared
                    // before writing.
                    idcd.Excluir(_valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario);

                    foreach (IndicacaoDevedorCoobrigado idcExcluir in _listaIndicacaoDevedorCoobrigado)
                    {
                        if (idcExcluir.NumeroIdentificacaoValorMobiliario > 0 && idcExcluir.NumeroIdentificacaoValorMobiliario != _valorMobiliarioSecuritizadora.NumeroIdentificacaoValorMobiliario)
                        {
                            idcd.Excluir(idcExcluir.NumeroIdentificacaoValorMobiliario);
                        }
                    }

                    IndicacaoDevedorCoobrigado idcAux;

                    foreach (IndicacaoDevedorCoobrigado idc in _listaIndicacaoDevedorCoobrigado)
                    {
                        // Entries with no security id (0) are never written. The blank entries
                        // made by the parameterless constructor fall in this case until
                        // AtribuirNumeroIdentificacaoValorMobiliarioSecuritizadora gives them one.
                        if (idc.NumeroIdentificacaoValorMobiliario > 0)
                        {
                            idcAux = new IndicacaoDevedorCoobrigado();

                            // Insert or update is chosen per entry, by looking up the pair of
                            // security id and debtor id after the delete above.
                            idcAux = idcd.Selecionar(idc.NumeroIdentificacaoValorMobiliario, idc.NumeroIdentificacaoIndicacaoDevedor);

                            if (idcAux == null)
                            {
                                idcd.Salvar(idc);
                            }
                            else
                            {
                                idcd.Atualizar(idc);
                            }
                        }
                    }
                }

                // The document is marked pending only after all records were written. If any write
                // throws, this step and the flag reset below are skipped.
                using (DocumentoDados dd = new DocumentoDados(Database, ASSINATURA_DOCUMENTO))
                {
                    dd.AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
                }

                // The change flag is cleared only when the whole save succeeded, so a failed save
                // still reports unsaved changes.
                _houveAlteracao = false;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// SELECIONA A INDICACAO DE DEVEDOR E COOBRIGADO
        /// </summary>
        /// <param name="numeroIdentificacaoValorMobiliario">NUMERO IDENTIFICACAO VALOR MOBILIARIO</param>
        /// <returns>ENTIDADE</returns>
        public IndicacaoDevedorCoobrigado Selecionar(Int32 numeroIdentificacaoValorMobiliario, Int32 numeroIdentificacaoDevedor)
        {
            try
            {
                using (IndicacaoDevedorCoobrigadoDados idcd = new IndicacaoDevedorCoobrigadoDados(Database, ASSINATURA_FORMULARIO_FSE))
                {
                    return idcd.Selecionar(numeroIdentificacaoValorMobiliario, numeroIdentificacaoDevedor);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// LISTA AS INDICACOES DE DEVEDOR E COOBRIGADO
        /// </summary>
        /// <param name="numeroIdentificacaoValorMobiliario">NUMERO IDENTIFICACAO VALOR MOBILIARIO</param>
        /// <returns>LISTA DE ENTIDADES</returns>
        public List<IndicacaoDevedorCoobrigado> Listar(Int32 numeroIdentificacaoValorMobiliario)
        {
            List<IndicacaoDevedorCoobrigado> lista = null;
            

            try
            {
                using (IndicacaoDevedorCoobrigadoDados idcd = new IndicacaoDevedorCoobrigadoDados(Database, ASSINATURA_FORMULARIO_FSE))
                {
                    List<IndicacaoDevedorCoobrigado> lista2 = null;

                    lista2 = idcd.Listar(numeroIdentificacaoValorMobiliario);

                    lista = new List<IndicacaoDevedorCoobrigado>();

                    // At most the first five records are kept, in the order the data layer returns
                    // them. With fewer than five, the data layer's list is returned as is: it may
                    // be shorter, or null.
                    if (lista2 != null && lista2.Count >= 5)
                    {
                        for (Int32 i = 0; i < 5; i++)
                        {
                            lista.Add(lista2[i]);
                        }
                    }
                    else
                    {
                        lista = lista2;
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }

            return lista;
        }

        /// <summary>
        /// Atribui o número de identificação de valor mobiliario a entidade local
        /// </summary>
        /// <param name="numeroIdentificacaoValorMobiliario">Número da Identificação de valor mobiliario</param>
        public void AtribuirNumeroIdentificacaoValorMobiliarioSecuritizadora(Int32 numeroIdentificacaoValorMobiliario)
        {
            /// ATRIBUINDO A IDENTIFICACAO DE VALOR MOBILIARIO
            foreach (IndicacaoDevedorCoobrigado idc in _listaIndicacaoDevedorCoobrigado)
            {
                // The flag is raised if any entry had a different id. Ids are overwritten in all
                // entries either way.
                if (idc.NumeroIdentificacaoValorMobiliario != numeroIdentificacaoValorMobiliario)
                {
                    _houveAlteracao = true;
                }
                idc.NumeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliario;
            }
        }

        /// <summary>
        /// Método que atribui e do nome do devedor
        /// </summary>
        /// <param name="nomeDevedorCoobrigado">Nome do devedor e ou coobrigado</param>
        public void AtribuirNomeDevedorCoobrigado(String nomeDevedorCoobrigado, Int32 indice)
        {
            try
            {
                if (_listaIndicacaoDevedorCoobrigado[indice].NomeDevedorCoobrigado != nomeDevedorCoobrigado)
                {
                    _houveAlteracao = true;
                }

                // The value is stored, and the flag raised, before the empty check. An empty name
                // therefore stays in the entry and counts as a change even though the call throws.
                _listaIndicacaoDevedorCoobrigado[indice].NomeDevedorCoobrigado = nomeDevedorCoobrigado;

                if (String.IsNullOrEmpty(_listaIndicacaoDevedorCoobrigado[indice].NomeDevedorCoobrigado))
                {
                    throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Método para a atribuição do valor da divida do devedor e/ou coobrigado
        /// </summary>
        /// <param name="valorDividaDevedorCoobrigado">Valor da divida do devedor e ou coobrigado</param>
        public void AtribuirValorDividaDevedorCoobrigado(String valorDividaDevedorCoobrigado, Int32 indice)
        {
            try
            {
                Decimal val = 0;

                try
                {
                    // Parsing uses the current culture, so the decimal separator follows the
                    // machine's settings. A null string converts to 0. Bad format or overflow
                    // becomes VALOR_INVALIDO, and the stored value and the flag are left
                    // unchanged.
                    val = Convert.ToDecimal(valorDividaDevedorCoobrigado);
                }
                catch
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }

                // The flag is raised only when the parsed amount differs. For example, "10,50" and
                // "10,5" parse to the same decimal in a comma culture and count as no change.
                if (_listaIndicacaoDevedorCoobrigado[indice].ValorDividaDevedorCoobrigado != val)
                {
                    _houveAlteracao = true;
                }

                _listaIndicacaoDevedorCoobrigado[indice].ValorDividaDevedorCoobrigado = val;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Retorna o número de identificação de indicação do devedor
        /// </summary>
        /// <returns>Número de identificação de indicação do devedor</returns>
        public Int32 RetornarNumeroIdentificacaoIndicacaoDevedor(Int32 indice)
        {
            // The indexed accessors use the list position, 0 to 4 at most. A position past the
            // list's count throws ArgumentOutOfRangeException.
            return _listaIndicacaoDevedorCoobrigado[indice].NumeroIdentificacaoIndicacaoDevedor;
        }

        /// <summary>
        /// Retorna o número de identificação de valor mobiliario
        /// </summary>
        /// <returns>Número de identificação de valor mobiliario</returns>
        public Int32 RetornarNumeroIdentificacaoValorMobiliario(Int32 indice)
        {
            return _listaIndicacaoDevedorCoobrigado[indice].NumeroIdentificacaoValorMobiliario;
        }

        /// <summary>
        /// Retorna o nome do devedor e/ou coobrigado
        /// </summary>
        /// <returns>Nome do devedor e ou coobrigado</returns>
        public String RetornarNomeDevedorCoobrigado(Int32 indice)
        {
            return _listaIndicacaoDevedorCoobrigado[indice].NomeDevedorCoobrigado;
        }

        /// <summary>
        /// Retorna o valor da divida do devedor e/ou coobrigado
        /// </summary>
        /// <returns>Valor da divida do devedor e ou coobrigado</returns>
        public Decimal RetornarValorDividaDevedorCoobrigado(Int32 indice)
        {
            return _listaIndicacaoDevedorCoobrigado[indice].ValorDividaDevedorCoobrigado;
        }

        public Boolean HouveAlteracao
        {
            get
            {
                return _houveAlteracao;
            }
        }

        public IndicacaoDevedorCoobrigado RetornarEntidadePreenchida(Int32 indice)
        {
            return _listaIndicacaoDevedorCoobrigado[indice];
        }

        public void ReaproveitarIndicacaoDevedorCoobrigado(Int32 numeroIdentificacaoValorMobiliarioNovo, Int32 numeroIdentificacaoValorMobiliarioAntigo, Boolean novaVersao)
        {
            // The records of the old security replace whatever the form held, capped at five by
            // Listar.
            List<IndicacaoDevedorCoobrigado> listaAntiga = Listar(numeroIdentificacaoValorMobiliarioAntigo);

            if (listaAntiga == null)
            {
                // With no stored records nothing is copied or saved, and the form keeps its
                // current list.
                return;
            }

            _listaIndicacaoDevedorCoobrigado = listaAntiga;

            foreach (IndicacaoDevedorCoobrigado idc in _listaIndicacaoDevedorCoobrigado)
            {
                // The debtor id is reset to 0, so the copies are not bound to the ids of the old
                // security's records when saved.
                idc.NumeroIdentificacaoIndicacaoDevedor = 0;
                // Each copy moves to the new security, and Salvar then writes it there.
                idc.NumeroIdentificacaoValorMobiliario = numeroIdentificacaoValorMobiliarioNovo;
            }

            // Salvar also marks this object's document as pending and clears the change flag.
            Salvar();
        }


        #endregion

        #endregion
    }
}
