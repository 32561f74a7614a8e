/*
 * Manages the share classes recorded for one document: it reads, saves, deletes, exports and
 * imports them, and validates their quantity and percentage fields. The constructor keeps the
 * document, creates one data-access object and loads a snapshot of the document's classes. Listar,
 * Selecionar and Salvar all work on that constructor document. Salvar and both Excluir overloads
 * run the data call and AtualizarPendenciaDocumento in one TransactionScope. ImportarXmlQuadro
 * deletes the existing classes and then calls ImportarXml, so each Salvar it triggers joins that
 * outer transaction. VerificarErros checks the snapshot rather than reading the data again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using System.Transactions;
using Torvazo.Formularios.Negocios.Validacoes;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Negocios
{
	public class ClasseAcoesNegocios : NegociosBase
	{
		#region Constantes

		/// <summary>
		/// Created once in the constructor from Database and ASSINATURA; every read and write in
		/// this class goes through this instance.
		/// </summary>
		private ClasseAcoesDados _classeAcoesDados;
		/// <summary>
		/// Its NumeroSequencialDocumento scopes Listar and Selecionar, and it is the document whose
		/// pending state Salvar updates.
		/// </summary>
		private Documento _documento;
		private const string ASSINATURA = "B619AAFF-B0BD-40dc-93F3-FE29057F2332";
		/// <summary>
		/// Appended to a folder path by ExportarXml, and by ImportarXml when the given path has no
		/// ".xml" in it.
		/// </summary>
		private const string NOME_ARQUIVO_XML = "ClasseAcoes.xml";

		#endregion

        /// <summary>
        /// Filled once by the constructor. VerificarErros validates only this list, so classes
        /// saved or deleted afterwards are not checked until a new instance is built.
        /// </summary>
        private IList<ClasseAcoes> _lsClasseAcoes;
		#region Construtores

		/// <summary>
		/// _documento and _classeAcoesDados must be assigned before Listar runs, because Listar
		/// reads both of them.
		/// </summary>
		public ClasseAcoesNegocios(Documento documento)
		{
            _documento = documento;
            _classeAcoesDados = new ClasseAcoesDados(Database, ASSINATURA);
            _lsClasseAcoes = Listar();
		}

		#endregion

		#region Métodos

		public IList<ClasseAcoes> Listar()
		{
			return _classeAcoesDados.ListarClasseAcoes(_documento.NumeroSequencialDocumento);
		}

		/// <summary>
		/// Unlike Salvar and Excluir, only the update runs inside the scope, and the document's
		/// pending state is left as it is.
		/// </summary>
		public void Atualizar(ClasseAcoes classeAcoes)
		{
			using (TransactionScope escopo = new TransactionScope())
			{
				_classeAcoesDados.Atualizar(classeAcoes);
				escopo.Complete();
			}
		}

		/// <summary>
		/// The delete and the pending-state update share one scope. If either throws, Complete is
		/// skipped and both are rolled back.
		/// </summary>
		public void Excluir(long numeroSequencialDocumento)
		{
			using (TransactionScope escopo = new TransactionScope())
			{
				_classeAcoesDados.Excluir(numeroSequencialDocumento);
				AtualizarPendenciaDocumento(true, false, numeroSequencialDocumento);
				escopo.Complete();
			}
		}

		public void Excluir(ClasseAcoes classeAcoes)
		{
			using (TransactionScope escopo = new TransactionScope())
			{
				_classeAcoesDados.Excluir(classeAcoes);
				// The pending state goes to the document carried by the entity, not to _documento.
				AtualizarPendenciaDocumento(true, false, classeAcoes.Documento.NumeroSequencialDocumento);
				escopo.Complete();
			}
		}

		public void Salvar(ClasseAcoes classeAcoes)
		{
			using (TransactionScope escopo = new TransactionScope())
			{
				_classeAcoesDados.Salvar(classeAcoes);
                // The pending state is set on _documento, whatever document number classeAcoes
                // itself carries.
                AtualizarPendenciaDocumento(true, false, _documento.NumeroSequencialDocumento);
				escopo.Complete();
			}
		}

        public ClasseAcoes Selecionar(int classeAcao)
		{
            return _classeAcoesDados.Selecionar(_documento.NumeroSequencialDocumento, classeAcao);
		}

		/// <summary>
		/// The argument is a folder: "C:\saida" becomes "C:\saida\ClasseAcoes.xml". The data is
		/// read fresh through Listar, not from the snapshot, and a null list writes no file.
		/// </summary>
		public override void ExportarXml(string caminhoArquivo)
		{
			caminhoArquivo += "\\" + NOME_ARQUIVO_XML;
			IList<ClasseAcoes> lista = Listar();

			if (lista != null)
			    Serializador.SerializarXml<IList<ClasseAcoes>>(lista, caminhoArquivo);
		}

		public override object ImportarXml(string caminhoArquivo, params object[] parametros)
		{
		    // A path containing ".xml" anywhere is used as the file path. Any other path is
		    // treated as a folder.
		    if (!caminhoArquivo.Contains(".xml"))
		        caminhoArquivo += "\\" + NOME_ARQUIVO_XML;

		    IList<ClasseAcoes> lista = null;
			// parametros[0] holds the target document number. It is turned into text and parsed as
			// int, so a value above int.MaxValue throws OverflowException.
			int numeroSequencialDocumento = int.Parse(parametros[0].ToString(), Idioma.Cultura);

			try
			{
			    lista = Serializador.DeserializarXml<IList<ClasseAcoes>>(caminhoArquivo);

			    if (lista != null)
			    {
			        foreach (ClasseAcoes item in lista)
                    {
                        // Each item is moved to the target document before it is saved, so the
                        // document numbers stored in the file are replaced. Each item needs a
                        // non-null Documento.
                        item.Documento.NumeroSequencialDocumento = numeroSequencialDocumento;
                        // Salvar opens its own scope. Under ImportarXmlQuadro that scope joins the
                        // outer transaction, so one failing item undoes the whole import.
                        Salvar(item);
                    }
			    }
			    else
			        throw new ValorInvalidoExcecao("OBJETO_DESERIALIZADO_VAZIO");
			}
			catch (Exception)
			{
				throw;
			}
			return null;
		}

		public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
		{   
            // Existing classes are deleted and the imported ones saved in one transaction, so a
            // failed import keeps the previous classes.
            using (TransactionScope escopo = new TransactionScope())
            {
                // The existing rows are deleted first, so the imported rows replace them rather
                // than being added alongside.
                _classeAcoesDados.Excluir(numeroSequencialDocto);
                object retorno = ImportarXml(caminhoArquivo, numeroSequencialDocto);
                escopo.Complete();
                return retorno;
            }
		}

		#endregion

		#region Escrituração Contábil Fiscal (ECF)

		public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
		{
            throw new Exception("The method or operation is not implemented.");
		}

		#endregion
		#region VerificarErros

		/// <summary>
		/// Each class is checked for quantity and then for percentage, and one failure does not
		/// stop the other check or the loop. A ValorInvalidoExcecao gets a prefixed item code, such
		/// as "2_16_2_" + "14" = "2_16_2_14"; any other exception gets the bare "14" or "15".
		/// </summary>
		public override IList<Validador> VerificarErros()
		{ 
			IList<Validador> lsErros = new List<Validador>(); 
			Validador erro = null;
			string codigoItemF = "2_16_2_";

            double totalPercentualSomado = 0;

            foreach (ClasseAcoes classeAcoes in _lsClasseAcoes)
			{ 
                //FormulárioF Sessão 2 - Item 14 
                try
                {
                    // The numeric quantity is turned into text with the current culture and parsed
                    // back by ValidarValoresQuantidade.
                    ValidarValoresQuantidade(classeAcoes.QuantidadeAcoes.ToString());
                }
                catch (ValorInvalidoExcecao vie)
                {
                    erro = new Validador(vie.Message, TipodeExcecao.Erro, vie.StackTrace, codigoItemF + "14");
                    lsErros.Add(erro);
                }
                catch (Exception excecao)
                {
                    erro = new Validador(excecao.Message, TipodeExcecao.Erro, excecao.StackTrace, "14");
                    lsErros.Add(erro);
                }

                //FormulárioF Sessão 2 - Item 15 
                try
                {
                    ValidarValoresPercentuais(classeAcoes.PercentualAcoes.ToString());
                }
                catch (ValorInvalidoExcecao vie)
                {
                    erro = new Validador(vie.Message, TipodeExcecao.Erro, vie.StackTrace, codigoItemF + "15");
                    lsErros.Add(erro);
                }
                catch (Exception excecao)
                {
                    erro = new Validador(excecao.Message, TipodeExcecao.Erro, excecao.StackTrace, "15");
                    lsErros.Add(erro);
                }

                totalPercentualSomado += classeAcoes.PercentualAcoes;
            }

			return lsErros;
		}

        /// <summary>
        /// Three checks run in order: the value is present (CAMPO_OBRIGATORIO), it converts to
        /// double, and it passes the integer test. A conversion failure or a failed integer test
        /// raises VALOR_INVALIDO, so "2.5" fails the last step.
        /// </summary>
        private void ValidarValoresQuantidade(string valores)
        {
            if (!ValidacaoFormularioBase.ValidarCampoVazioOuNulo(valores))
                throw new ValorInvalidoExcecao("CAMPO_OBRIGATORIO");

            double valor;
            try
            {
                valor = Convert.ToDouble(valores);
            }
            catch
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }

            if (!ValidacaoFormularioBase.ValidarValorInteiro(valor))
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
        }

        /// <summary>
        /// Any failure, whether the conversion or the percentage-range test, comes out as
        /// VALOR_INVALIDO, because the catch rethrows every exception with that code.
        /// </summary>
        private void ValidarValoresPercentuais(string valores)
        {
            try
            {
                double valor = Convert.ToDouble(valores);

                if (
                    !ValidacaoFormularioBase.ValidarCampoValorPercentual(valor)
                    )
                {
                    throw new ValorInvalidoExcecao("VALOR_INVALIDO");
                }
            }
            catch
            {
                throw new ValorInvalidoExcecao("VALOR_INVALIDO");
            }
        }

        #endregion
    }
}
