/*
 * Forwards the financial-statement form's operations to one
 * FormularioDemonstracaoFinanceiraNegocios instance, which is kept for the object's lifetime. Each
 * forwarded call runs inside a using block on a new GerenciadorBD, so that scope is disposed
 * whether the business call returns or throws. The Atribuir methods, the Retornar and Listar reads
 * and Salvar all reach that same instance. Values handed in through the setters therefore go to
 * the object that Salvar is later called on. Only Salvar opens its GerenciadorBD with true and
 * calls CommitTransaction; no other method here calls it.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using System.Transactions;

namespace Torvazo.Formularios.Gerenciador
{
    public class FormularioDemonstracaoFinanceiraGerenciador : GerenciadorBase
    {
        #region Atributos

        /// <summary>
        /// Set by either constructor and then reused by every later call, so consecutive calls all
        /// reach the same business object, whatever it keeps between them.
        /// </summary>
        private FormularioDemonstracaoFinanceiraNegocios _formularioDemonstracaoFinanceiraNegocios;

        #endregion

        #region Construtores

        /// <summary>
        /// Builds the business object without opening any GerenciadorBD scope, unlike the overload
        /// that takes a document number.
        /// </summary>
        public FormularioDemonstracaoFinanceiraGerenciador()
        {
            _formularioDemonstracaoFinanceiraNegocios = new FormularioDemonstracaoFinanceiraNegocios();
        }
        public FormularioDemonstracaoFinanceiraGerenciador(Int64 numeroSequencialDocumento)
        {
            // The business object is built for an existing document number inside this scope. The
            // scope is disposed as soon as construction ends, so each later method opens its own.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _formularioDemonstracaoFinanceiraNegocios = new FormularioDemonstracaoFinanceiraNegocios(numeroSequencialDocumento);
            }
        }

        #endregion

        #region Métodos
        public override void ExportarXml(string caminhoArquivo)
        {
            // Plain scope with no CommitTransaction call; the export path goes entirely through
            // the business object.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _formularioDemonstracaoFinanceiraNegocios.ExportarXml(caminhoArquivo);
            }
        }
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // parametros is forwarded unchanged, and the business layer decides what it must
                // contain. The result comes back typed as object, so the caller must cast it.
                return _formularioDemonstracaoFinanceiraNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }
        public override object ImportarXmlQuadro(string caminhoArquivo, Int64 numeroSequencialDocto)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Returns whatever the business layer produces for this document number, again
                // typed as object.
                return _formularioDemonstracaoFinanceiraNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, Int64 numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Hands a document number to the shared business object. This matters most after the
        /// parameterless constructor, which supplies none.
        /// </summary>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _formularioDemonstracaoFinanceiraNegocios.AtribuirNumeroSequencialDocumento(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Each Atribuir method from here on passes one value to the shared business object inside
        /// its own short-lived scope. None of them calls CommitTransaction; within this class only
        /// Salvar does.
        /// </summary>
        public void AtribuirNomeRazaoSocialCompanhiaAberta(string nomeRazaoSocialCompanhiaAberta)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _formularioDemonstracaoFinanceiraNegocios.AtribuirNomeRazaoSocialCompanhiaAberta(nomeRazaoSocialCompanhiaAberta);
            }
        }

        public void AtribuirNumeroCnpjCompanhiaAberta(string numeroCnpjCompanhiaAberta)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The CNPJ string is forwarded exactly as received, without being trimmed,
                // formatted or checked here.
                _formularioDemonstracaoFinanceiraNegocios.AtribuirNumeroCnpjCompanhiaAberta(numeroCnpjCompanhiaAberta);
            }
        }

        public void AtribuirTipoEmpresa(int tipoEmpresa)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _formularioDemonstracaoFinanceiraNegocios.AtribuirTipoEmpresa(tipoEmpresa);
            }
        }

        public void AtribuirCodigoSituacaoCompanhiaAberta(int codigoSituacaoCompanhiaAberta)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _formularioDemonstracaoFinanceiraNegocios.AtribuirCodigoSituacaoCompanhiaAberta(codigoSituacaoCompanhiaAberta);
            }
        }

        public void AtribuirCodigoEspecieControleAcionario(int codigoEspecieControleAcionario)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _formularioDemonstracaoFinanceiraNegocios.AtribuirCodigoEspecieControleAcionario(codigoEspecieControleAcionario);
            }
        }

        public void AtribuirCodigoSetorAtividadeEmpresa(int codigoSetorAtividadeEmpresa)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _formularioDemonstracaoFinanceiraNegocios.AtribuirCodigoSetorAtividadeEmpresa(codigoSetorAtividadeEmpresa);
            }
        }

        public void AtribuirCodigoTipoRelatorioRevisaoEspecial(int codigoTipoRelatorioRevisaoEspecial)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _formularioDemonstracaoFinanceiraNegocios.AtribuirCodigoTipoRelatorioRevisaoEspecial(codigoTipoRelatorioRevisaoEspecial);
            }
        }

        /// <summary>
        /// Reads the special-review report type code back from the shared business object as an
        /// int.
        /// </summary>
        public int RetornarCodigoTipoRelatorioRevisaoEspecial()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _formularioDemonstracaoFinanceiraNegocios.RetornarCodigoTipoRelatorioRevisaoEspecial();
            }
        }

        public void AtribuirCodigoTipoDemonstrativo(int codigoTipoDemonstrativo)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _formularioDemonstracaoFinanceiraNegocios.AtribuirCodigoTipoDemonstrativo(codigoTipoDemonstrativo);
            }
        }
        
        /// <summary>
        /// Unlike the one-argument overload, this one also forwards the checado flag with the code;
        /// how the flag is applied is decided by the business object.
        /// </summary>
        public void AtribuirCodigoTipoDemonstrativo(bool checado, int codigoTipoDemonstrativo)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _formularioDemonstracaoFinanceiraNegocios.AtribuirCodigoTipoDemonstrativo(checado, codigoTipoDemonstrativo);
            }
        }


        public void AtribuirDescricaoAtividadePrincipalEmpresa(string descricaoAtividadePrincipalEmpresa)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _formularioDemonstracaoFinanceiraNegocios.AtribuirDescricaoAtividadePrincipalEmpresa(descricaoAtividadePrincipalEmpresa);
            }
        }

        /// <summary>
        /// Salvar takes no arguments, so whatever it writes must come from the shared business
        /// object that the Atribuir calls fed.
        /// </summary>
        public void Salvar()
        {
            // This is the only scope in the class opened with true, which pairs it with the
            // CommitTransaction call below.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                _formularioDemonstracaoFinanceiraNegocios.Salvar();

                // Reached only if Salvar returns normally. If Salvar throws, control leaves the
                // using block without this call.
                gerenciadorBD.CommitTransaction();
            }
        }

        public Int32 RetornarTipoEmpresa()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _formularioDemonstracaoFinanceiraNegocios.RetornarTipoEmpresa();
            }
        }

        /// <summary>
        /// This and each Listar method below returns the business layer's DetalheDominio list as
        /// is, from a plain scope that never commits.
        /// </summary>
        public IList<DetalheDominio> ListarTipoEmpresa()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _formularioDemonstracaoFinanceiraNegocios.ListarTipoEmpresa();
            }
        }

        public IList<DetalheDominio> ListarTipoSituacao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _formularioDemonstracaoFinanceiraNegocios.ListarTipoSituacao();
            }
        }

        public IList<DetalheDominio> ListarNatureza()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _formularioDemonstracaoFinanceiraNegocios.ListarNatureza();
            }
        }

        public IList<DetalheDominio> ListarAtividade()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _formularioDemonstracaoFinanceiraNegocios.ListarAtividade();
            }
        }

        public IList<DetalheDominio> ListarTipoModalidade()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _formularioDemonstracaoFinanceiraNegocios.ListarTipoModalidade();
            }
        }

        public IList<DetalheDominio> ListarModalidade()
        {
            using (GerenciadorBD  gerenciadorBD = new GerenciadorBD())
            {
                return _formularioDemonstracaoFinanceiraNegocios.ListarModalidade();
            }
        }

        public IList<DetalheDominio> ListarRelatorio()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _formularioDemonstracaoFinanceiraNegocios.ListarRelatorio();
            }
        }

        /// <summary>
        /// Same split as AtribuirCodigoTipoDemonstrativo: this overload also passes checado, while
        /// the next one passes only the code.
        /// </summary>
        public void AtribuirCodigoTipoCriterioElaboracao(bool checado, int codigoTipoCriterioElaboracao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _formularioDemonstracaoFinanceiraNegocios.AtribuirCodigoTipoCriterioElaboracao(checado, codigoTipoCriterioElaboracao);
            }
        }


        public void AtribuirCodigoTipoCriterioElaboracao(int codigoTipoCriterioElaboracao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _formularioDemonstracaoFinanceiraNegocios.AtribuirCodigoTipoCriterioElaboracao(codigoTipoCriterioElaboracao);
            }
        }


        /// <summary>
        /// Returns the FormularioDemonstracaoFinanceira entity as assembled by the shared business
        /// object, rather than one field at a time.
        /// </summary>
        public FormularioDemonstracaoFinanceira RetornarEntidadePreenchida()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _formularioDemonstracaoFinanceiraNegocios.RetornarEntidadePreenchida();
            }
        }

        /// <summary>
        /// Reaproveita um formulário que já existe na área de trabalho criando um novo.
        /// Originalmente desenvolvido para o reaproveitamento do ITR/DFP na versão 14. 
        /// Porém a idéia é existir para mais opções de reaproveitamento de acordo com as necessidades da NORROVIO.
        /// </summary>
        /// <param name="novaVersao">True caso a identificação do Período Corrente e o tipo de documento mudar.</param>
        public void ReaproveitarFormularioITRDFP(Int64 numeroSequencialDocumentoNovo, Int64 numeroSequencialDocumentoAntigo, bool novaVersao)
        {
            // Both document numbers and the novaVersao flag go straight to the business layer.
            // Unlike Salvar, this scope is opened without true and no CommitTransaction call is
            // made here.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                _formularioDemonstracaoFinanceiraNegocios.ReaproveitarFormularioITRDFP(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo, novaVersao);
            }
        }
        
        public DetalheDominio SelecionarSiglas(TipoDominio codigoTabelaDominio, int codigoOpcaoDominio)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The TipoDominio value chooses the domain table, and codigoOpcaoDominio picks one
                // option in it; a single DetalheDominio is returned.
                return _formularioDemonstracaoFinanceiraNegocios.SelecionarSiglas(codigoTabelaDominio, codigoOpcaoDominio);
            }
        }
        #endregion
    }
}
