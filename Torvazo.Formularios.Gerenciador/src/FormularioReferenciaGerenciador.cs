using System;
using Torvazo.Formularios.Entidades;
using System.Collections.Generic;
using Torvazo.Formularios.Negocios;


namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Classe que gerencia as classes de Negócio do Formulários Cadastrais quadro Referência
    /// </summary>
    public class FormularioReferenciaGerenciador : GerenciadorBase
    {
        #region Propriedades
        /// <summary>
        /// Every member forwards to this object; it is set only by the constructors.
        /// </summary>
        private FormularioReferenciaNegocios _formularioReferenciaNegocios;


        /// <summary>
        /// Retorna se houve ou não alteração no formulário
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
              
                // Reflects the business object's change flag for the reference form.
                return _formularioReferenciaNegocios.HouveAlteracao;
                
            }
        }

        /// <summary>
        /// Forwarded both ways to the business object; the setter changes the state that later
        /// calls on that object use.
        /// </summary>
        public bool CarregamentoInicial
        {
            get
            {
                return _formularioReferenciaNegocios.CarregamentoInicial;
            }
            set
            {
                _formularioReferenciaNegocios.CarregamentoInicial = value;
            }
        }
        #endregion

        #region Construtores

        public FormularioReferenciaGerenciador()
            : base()
        {
            using ( new GerenciadorBD() )
            {
                this._formularioReferenciaNegocios = new FormularioReferenciaNegocios();
            }
        }

        public FormularioReferenciaGerenciador( long numeroSequencialDocumento )
            : base()
        {
            using ( new GerenciadorBD() )
            {
                this._formularioReferenciaNegocios = new FormularioReferenciaNegocios( numeroSequencialDocumento );
            }
        }
        /// <summary>
        ///  Construtor do Formulário Referencia Gerenciador/
        /// </summary>
        /// <param name="documento">
        /// Objeto do tipo Documento que será passado como parametro
        /// </param>
        public FormularioReferenciaGerenciador( Documento documento )
            : base()
        {
            using ( new GerenciadorBD() )
            {
                // The document must not be null; only its sequence number is used, not the object
                // itself.
                this._formularioReferenciaNegocios = new FormularioReferenciaNegocios( documento.NumeroSequencialDocumento );
            }
        }
        #endregion
        #region Métodos
        /// <summary>
        /// Este método armazena um objeto desta classe Formulario Referencia Gerenciador no banco de dados.
        /// </summary>

        public void Salvar()
        {
            using ( new GerenciadorBD() )
            {
                // Persists whatever the Atribuir calls set earlier; there is no TransactionScope
                // here, unlike EnderecoSedeGerenciador.Salvar.
                this._formularioReferenciaNegocios.Salvar();
            }
        }




        /// <summary>
        /// Este método Atribui Montante Total de Divida
        /// </summary>
        /// <param name="valor">
        /// Valor que será atribuido ao Montante Total da Divida
        /// </param> 
        public void AtribuirMontanteTotalDivida(decimal valor)
        {
            using ( new GerenciadorBD() )
            {
                // Setters such as this one only change cached state in the business object, and
                // each still opens its own database scope.
                this._formularioReferenciaNegocios.AtribuirMontanteTotalDivida( valor );
            }
        }
        /// <summary>
        /// Este método Atribui Indicador Existencia Registro Distribuição Pública
        /// </summary>
        /// <param name="valor">
        /// Valor que será atribuido ao Indicador Existencia Registro Distribuição Pública
        /// </param> 
        public void AtribuirIndicadorExistenciaRegistroDistribuicaoPublica(bool valor)
        {
            using ( new GerenciadorBD() )
            {
                this._formularioReferenciaNegocios.AtribuirIndicadorExistenciaRegistroDistribuicaoPublica( valor );
            }
        }


        /// <summary>
        /// Este método Atribui Indicador Requisição Registro  Norrovio do Emissor Histórico 
        /// </summary>
        /// <param name="valor">
        /// Valor que será atribuido a Indicador Requisição Registro  Norrovio do Emissor Histórico 
        /// </param> 
        public void AtribuirAtribuirIndicadorRequisicaoRegistroNorrovioHistoricoEmissor(bool valor)
        {
            // The doubled "Atribuir" in the name is part of the public name; it forwards to
            // AtribuirIndicadorRequisicaoRegistroNorrovioHistoricoEmissor.
            using ( new GerenciadorBD() )
            {
                this._formularioReferenciaNegocios.AtribuirIndicadorRequisicaoRegistroNorrovioHistoricoEmissor( valor );
            }
        }

        /// <summary>
        /// Este método Atribui Indice de Endividamento 
        /// </summary>
        /// <param name="valor">
        /// Valor que será atribuido ao Indice de Endividamento 
        /// </param> 
        public void AtribuirIndiceEndividamento(decimal valor)
        {
            // The value is passed on as a decimal without range checks here; any validation is
            // left to VerificarErros in the business object.
            using ( new GerenciadorBD() )
            {
                this._formularioReferenciaNegocios.AtribuirIndiceEndividamento( valor );
            }
        }


        /// <summary>
        /// Este método Atribui  Outros Niveis Endividamento Emissor
        /// </summary>
        /// <param name="valor">
        /// Valor que será atribuido aos Outros Niveis Endividamento Emissor
        /// </param> 
        public void AtribuirOutrosNiveisEndividamentoEmissor(String valor)
        {
            using ( new GerenciadorBD() )
            {
                this._formularioReferenciaNegocios.AtribuirOutrosNiveisEndividamentoEmissor( valor );
            }
        }

        /// <summary>
        /// Este método Atribui um  objeto com os  dados do Documento
        /// </summary>
        /// <param name="documento">
        /// Valor que será atribuido ao  Documento
        /// </param> 
        public void AtribuirDocumento(Documento documento)
        {
            using ( new GerenciadorBD() )
            {
                this._formularioReferenciaNegocios.AtribuirDocumento( documento );
            }
        }

        /// <summary>
        /// Este método retorna o Montante Total da Divida
        /// </summary>
        /// <returns>
        /// Retorno o Montante Total da Divida
        /// </returns>
        public decimal RetornarMontanteTotalDivida()
        {
            using ( new GerenciadorBD() )
            {
                return this._formularioReferenciaNegocios.RetornarMontanteTotalDivida();
            }
        }

        /// <summary>
        /// Este método retorna o Indice de Endividamento
        /// </summary>
        /// <returns>
        /// Retorno o Indice de Endividamento
        /// </returns>
        public decimal RetornarIndiceEndividamento()
        {
            using ( new GerenciadorBD() )
            {
                return this._formularioReferenciaNegocios.RetornarIndiceEndividamento();
            }
        }

        /// <summary>
        /// Este método retorna o  Outros Niveis Endividamento Emissor
        /// </summary>
        /// <returns>
        /// Retorno o  Outros Niveis Endividamento Emissor
        /// </returns>
        public String RetornarOutrosNiveisEndividamentoEmissor()
        {
            using ( new GerenciadorBD() )
            {
                return this._formularioReferenciaNegocios.RetornarOutrosNiveisEndividamentoEmissor();
            }
        }

        /// <summary>
        /// Este método retorna o Documento
        /// </summary>
        /// <returns>
        /// Retorno o Documento
        /// </returns>
        public Documento RetornarDocumento()
        {
            using ( new GerenciadorBD() )
            {
                return this._formularioReferenciaNegocios.RetornarDocumento();
            }
        }
        /// <summary>
        /// Este método retorna o Indicador Existencia Registro Distribuição Pública
        /// </summary>
        /// <returns>
        /// Retorno o Indicador Existencia Registro Distribuição Pública
        /// </returns>
        public bool RetornarIndicadorExistenciaRegistroDistribuicaoPublica()
        {
            using ( new GerenciadorBD() )
            {
                return this._formularioReferenciaNegocios.RetornarIndicadorExistenciaRegistroDistribuicaoPublica();
            }

        }
        /// <summary>
        /// Este método atribui o da Data da Constituição do Emissor
        /// </summary>
        /// <param name="dataConstituicaoHistoricoEmissor">
        /// Valor que será atribuido ao da Data da Constituição do Emissor
        /// </param> 
        public void AtribuirDataConstituicaoHistoricoEmissor(String dataConstituicaoHistoricoEmissor)
        {
            // Dates are passed as strings; parsing and format rules belong to the business object.
            using ( new GerenciadorBD() )
            {
                this._formularioReferenciaNegocios.AtribuirDataConstituicaoHistoricoEmissor( dataConstituicaoHistoricoEmissor );
            }
        }

        /// <summary>
        /// Este método atribui a descrição da forma de Constituição do Emissor
        /// </summary>
        /// <param name="descricaoFormaConstituicaoHistoricoEmissor">
        /// Valor que será atribuido à descrição da forma de Constituição do Emissor
        /// </param> 
        public void AtribuirDescricaoFormaConstituicaoHistoricoEmissor(String descricaoFormaConstituicaoHistoricoEmissor)
        {
            using ( new GerenciadorBD() )
            {
                this._formularioReferenciaNegocios.AtribuirDescricaoFormaConstituicaoHistoricoEmissor( descricaoFormaConstituicaoHistoricoEmissor );
            }
        }

        /// <summary>
        /// Este método atribui o país da constituição do Emissor
        /// </summary>
        /// <param name="paisConstituicaoHistoricoEmissor">
        /// Valor que será atribuido ao país da constituição do Emissor
        /// </param> 
        public void AtribuirPaisConstituicaoHistoricoEmissor(Pais paisConstituicaoHistoricoEmissor)
        {
            using ( new GerenciadorBD() )
            {
                this._formularioReferenciaNegocios.AtribuirPaisConstituicaoHistoricoEmissor( paisConstituicaoHistoricoEmissor );
            }
        }

        /// <summary>
        /// Este método atribui a data do prazo de duração do emissor
        /// </summary>
        /// <param name="dataPrazoDuracaoHistoricoEmissor">
        /// data do prazo de duração do emissor
        /// </param> 
        public void AtribuirDataPrazoDuracaoHistoricoEmissor(String dataPrazoDuracaoHistoricoEmissor, DateTime dataReferenciaDocumento)
        {
            // dataReferenciaDocumento is accepted but not passed on, so it has no effect on what
            // is stored.
            using ( new GerenciadorBD() )
            {
                this._formularioReferenciaNegocios.AtribuirDataPrazoDuracaoHistoricoEmissor( dataPrazoDuracaoHistoricoEmissor );
            }
        }

        /// <summary>
        /// Este método atribui o valor da Data Registro Norrovio Historico Emissor
        /// </summary>
        /// <param name="dataRegistroNorrovioHistoricoEmissor">
        /// valor da Data Registro Norrovio Historico Emissor
        /// </param> 
        public void AtribuirDataRegistroNorrovioHistoricoEmissor(String dataRegistroNorrovioHistoricoEmissor, DateTime dataReferenciaDocumento)
        {
            // dataReferenciaDocumento is accepted but ignored, as in
            // AtribuirDataPrazoDuracaoHistoricoEmissor.
            using ( new GerenciadorBD() )
            {
                this._formularioReferenciaNegocios.AtribuirDataRegistroNorrovioHistoricoEmissor( dataRegistroNorrovioHistoricoEmissor );
            }
        }
        /// <summary>
        /// Este método atribui o código do tipo de informação financeira
        /// </summary>
        /// <param name="codigo">
        /// código do tipo de informação financeira
        /// </param> 
        public void AtribuirCodigoTipoInformacaoFinanceira(int codigo) 
        {
            using ( new GerenciadorBD() )
            {
                // The business method is named AtribuirTipoInformacoesFinanceiras; the code is
                // passed through without checks.
                this._formularioReferenciaNegocios.AtribuirTipoInformacoesFinanceiras( codigo );
            }
        }

        /// <summary>
        /// The category code is forwarded as is; no lookup or validation happens here.
        /// </summary>
        public void AtribuirCodigoCategoriaEmissor( int codigo ) 
        {
            using ( new GerenciadorBD() )
            {
                this._formularioReferenciaNegocios.AtribuirCodigoCategoriaEmissor( codigo );
            }
        }
        /// <summary>
        /// Este método retorna o código do tipo de informação financeira
        /// </summary>
        /// <returns>
        /// Retorno código do tipo de informação financeira
        /// </returns>

        public int RetornarCodigoTipoInformacaoFinanceira()
        {
            using ( new GerenciadorBD() )
            {
                // Returns whatever the business object holds, which may be a value set earlier
                // through AtribuirCodigoTipoInformacaoFinanceira.
                return this._formularioReferenciaNegocios.RetornarCodigoTipoInformacaoFinanceira();
            }
        }
        /// <summary>
        /// Este método retorna a data da Constituição do Histórico 
        /// </summary>
        /// <returns>
        /// Retorno a data da constituição do Histórico 
        /// </returns>
        public String RetornarDataConstituicaoHistoricoEmissor()
        {
            using ( new GerenciadorBD() )
            {
                return this._formularioReferenciaNegocios.RetornarDataConstituicaoHistoricoEmissor();
            }
        }
        /// <summary>
        /// Este método retorna a descrição da Forma da  Constituição do Histórico 
        /// </summary>
        /// <returns>
        /// Retorno a descrição da Forma de Constituição do Histórico 
        /// </returns>

        public String RetornarDescricaoFormaConstituicaoHistoricoEmissor() 
        {
            using ( new GerenciadorBD() )
            {
                return this._formularioReferenciaNegocios.RetornarDescricaoFormaConstituicaoHistoricoEmissor();
            }
        }
        /// <summary>
        /// Este método retorna Pais da Constituição do Histórico do Emissor
        /// </summary>
        /// <returns>
        /// Retorno pais da Constituição do Histórico do Emissor
        /// </returns>
        public Pais RetornarPaisConstituicaoHistoricoEmissor() 
        {
            using ( new GerenciadorBD() )
            {
                return this._formularioReferenciaNegocios.RetornarPaisConstituicaoHistoricoEmissor();
            }
        }
        /// <summary>
        /// Este método retorna Data Prazo Duração do Histórico do Emissor
        /// </summary>
        /// <returns>
        /// Retorno Data Prazo Duração do Histórico do Emissor
        /// </returns>

        public String RetornarDataPrazoDuracaoHistoricoEmissor() 
        {
            using ( new GerenciadorBD() )
            {
                return this._formularioReferenciaNegocios.RetornarDataPrazoDuracaoHistoricoEmissor();
            }
        }
        /// <summary>
        /// Este método retorna o Data de Registro de NORROVIO do Histórico do Emissor
        /// </summary>
        /// <returns>
        /// Retorno o Data de Registro de NORROVIO do Histórico do Emissor
        /// </returns>

        public String RetornarDataRegistroNorrovioHistoricoEmissor()
        {
            using ( new GerenciadorBD() )
            {
                return this._formularioReferenciaNegocios.RetornarDataRegistroNorrovioHistoricoEmissor();
            }
        }


        /// <summary>
        /// Este método vai ao banco de dados e exclui um formularioReferencia
        /// </summary>
        /// <param name="formularioReferencia">
        /// Objeto que contém os dados que serão excluídos
        /// </param>
        public void Excluir(FormularioReferencia formularioReferencia)
        {
            using ( new GerenciadorBD() )
            {
                this._formularioReferenciaNegocios.Excluir( formularioReferencia );
            }
        }

        /// <summary>
        /// Este método vai ao banco de dados e atualizar um objeto
        /// </summary>
        /// <param name="formularioReferencia">
        /// Objeto que contém os dados que serão atualizados
        /// </param>
        public void Atualizar(FormularioReferencia formularioReferencia, FormularioReferencia formularioReferenciaAnterior)
        {
            using ( new GerenciadorBD() )
            {
                // The previous state is passed along with the new one so the business object can
                // tell what changed.
                this._formularioReferenciaNegocios.Atualizar( formularioReferencia, formularioReferenciaAnterior );
            }
        }

        /// <summary>
        ///  Este método vai ao banco buscar as informações relevante ao formulario 
        /// </summary>
        /// <param name="numeroSequencialDocumento">
        /// Parâmetro contendo o numero de identificação da informação no banco
        /// </param>
        public FormularioReferencia Selecionar(Int64 numeroSequencialDocumento)
        {
            using ( new GerenciadorBD() )
            {
                // Queries by the number given here, which may differ from the document the
                // instance was built with.
                return this._formularioReferenciaNegocios.Selecionar( numeroSequencialDocumento );
            }
        }

        /// <summary>
        ///  Este método Listar Formularios Referencia
        /// </summary>


        public IList<FormularioReferencia> Listar()
        {
            using ( new GerenciadorBD() )
            {
                return this._formularioReferenciaNegocios.Listar();
            }
        }
        #endregion

        #region Métodos XML

        /// <summary>
        /// Este método exporta um xml contendo as relações do form. Referência
        /// </summary>
        /// <param name="caminhoArquivo">
        /// caminho que o xml será gerado
        /// </param>
        public override void ExportarXml(string caminhoArquivo)
        {
            using ( new GerenciadorBD() )
            {
                this._formularioReferenciaNegocios.ExportarXml( caminhoArquivo );
            }
        }

        /// <summary>
        /// Este método faz a importação de um arquivo xml contendo a relação do form. Referência 
        /// </summary>
        /// <param name="caminhoArquivo">
        /// caminho o qual o xml se encontra
        /// </param>
        /// <returns>
        /// Retorno o form de referencia gravado no xml
        /// </returns>
        public override Object ImportarXml(string caminhoArquivo, params Object[] parametros)
        {
            using ( new GerenciadorBD() )
            {
                return this._formularioReferenciaNegocios.ImportarXml( caminhoArquivo, parametros );
            }

        }
        #endregion

        /// <summary>
        /// Este método importa um xml contendo o quadro do form. Referência
        /// </summary>
        /// <param name="caminhoArquivo">
        /// caminho o qual o xml se encontra
        /// </param>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using ( new GerenciadorBD() )
            {
                // Imports a single panel into the given document; the returned object's type
                // depends on the business object.
                return this._formularioReferenciaNegocios.ImportarXmlQuadro( caminhoArquivo, numeroSequencialDocto );
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // ITR/DFP panel import is not supported for this form; calling it always throws.
            throw new Exception( "The method or operation is not implemented." );
        }

        public override IList<Validador> VerificarErros()
        {
            using ( new GerenciadorBD() )
            {
                // Returns the validation results for the cached reference form without saving it.
                return this._formularioReferenciaNegocios.VerificarErros();
            }
        }
    }
}
