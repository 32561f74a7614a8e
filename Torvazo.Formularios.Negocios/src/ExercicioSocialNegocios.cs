/*
 * Reads the social-year records of one document through ExercicioSocialDados. The document given
 * to the constructor supplies the sequential number that scopes every query. Each public method
 * opens its own data object with the shared Database and the fixed signature, lists the records,
 * and disposes the object before working on the result. The debt-observation lookup reuses that
 * full listing and filters it in memory. The import, export and validation overrides throw a plain
 * Exception on every call.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Excecoes;

namespace Torvazo.Formularios.Negocios
{
    public class ExercicioSocialNegocios : NegociosBase
    {
        private ExercicioSocialDados _dados;
        /// <summary>
        /// Document whose NumeroSequencialDocumento scopes both listings; the constructor stores it
        /// without a null check, so a null document makes both public methods throw when they read
        /// that number.
        /// </summary>
        private Documento _documento;
        /// <summary>
        /// Signature string passed to every ExercicioSocialDados constructor in this class.
        /// </summary>
        private string _assinatura = "63010CB8-6AAE-4139-8679-9C562268810D";

        #region Construtor

        public ExercicioSocialNegocios(Documento documento) 
        {
            _documento = documento;
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Método responsável por retornar a lista de exercicios deste documento
        /// </summary>
        public IList<ExercicioSocial> ListarExercicios()
        {
            IList<ExercicioSocial> lista = new List<ExercicioSocial>();

            //Lista os Exercicios e armazena na coleção
            using (ExercicioSocialDados dados = new ExercicioSocialDados(Database, _assinatura))
            {
                // The data object lives only inside this using block, so it is disposed even if
                // Listar throws, and the list it returned is what the method hands back.
                lista = dados.Listar(_documento.NumeroSequencialDocumento);
            }

            return lista;
        }

        /// <summary>
        /// Método responsável por recuperar a observação de dívidas do exercício social
        /// </summary>
        /// <param name="cod">Código referente ao exercício social</param>
        public string RetornarObservacaoExercicioSocial(int cod)
        {
            IList<ExercicioSocial> lista = new List<ExercicioSocial>();
            string descricao = "";

            //Lista os Exercicios e armazena na coleção
            using (ExercicioSocialDados dados = new ExercicioSocialDados(Database, _assinatura))
            {
                lista = dados.Listar(_documento.NumeroSequencialDocumento);
            }

            // First match wins: the scan stops at the first exercise whose
            // NumeroSequencialExercicioSocial equals cod, e.g. cod 2 over exercises 1 and 2
            // returns the second one's ObservacaoDividas; with no match the empty string set above
            // is returned.
            foreach (ExercicioSocial item in lista)
            {
                if (item.NumeroSequencialExercicioSocial == cod)
                {
                    descricao = item.ObservacaoDividas;
                    break;
                }
            }

            return descricao;
        }
        #endregion

        #region IImportacaoExportacao Members

        public override void ExportarXml(string caminhoArquivo)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region IValidacao Members

        public override System.Collections.Generic.IList<Torvazo.Formularios.Entidades.Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
