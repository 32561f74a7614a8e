using System;
using System.Collections.Generic;

using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Gerenciador da classe Jornal
    /// </summary>
    public class JornalGerenciador : GerenciadorBase
    {
        /// <summary>
        /// Assigned only in the constructor, inside a database scope.
        /// </summary>
        private JornalNegocios _jornalNegocios;

        /// <summary>
        /// Construtor
        /// </summary>
        public JornalGerenciador() 
        {
            // Builds the business object inside a scope, so any setup it does against the database
            // is covered.
            using (new GerenciadorBD())
            {
                _jornalNegocios = new JornalNegocios();
            }
        }

        #region Métodos (7)

        /// <summary>
        /// Lista Jornal Dominio Outros
        /// </summary>
        /// <returns></returns>
        public List<Jornal> ListaJornalDominioOutros()
        {
            // The list is built inside the scope and returned after the scope is disposed.
            using(new GerenciadorBD())
            {
                return _jornalNegocios.ListaJornalDominioOutros();
            }
        }

        /// <summary>
        /// Listar
        /// </summary>
        /// <param name="NumeroSequencialDocumento"></param>
        /// <returns>Lista de Entidades</returns>
        public IList<Jornal> Listar(long NumeroSequencialDocumento)
        {
            // Lists newspapers for one document, identified by its sequence number.
            using (new GerenciadorBD())
            {
                return _jornalNegocios.Listar(NumeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Excluir
        /// </summary>
        /// <param name="jornal"></param>
        public void Excluir(Jornal jornal)
        {
            try
            {
                // The scope is disposed before the exception reaches the catch below, so the
                // rethrow happens outside the scope.
                using (new GerenciadorBD())
                {
                    _jornalNegocios.Excluir(jornal);
                            
                }
            }
            catch (Exception)
            {     
                // Rethrows with the original stack trace intact.
                throw;
            }
        }

        /// <summary>
        /// Salvar
        /// </summary>
        public int Salvar()
        {
            try
            {
                // The returned int comes from the business layer and is read before the scope
                // closes.
                using (new GerenciadorBD())
                {
                    return _jornalNegocios.Salvar();
                }
            }
            catch (Exception)
            {    
                // Rethrows with the original stack trace intact.
                throw;
            }
        }

        /// <summary>
        /// Atribuir Nome Jornal
        /// </summary>
        /// <param name="nomeJornal"></param>
        public void AtribuirNomeJornal(string nomeJornal)
        {
            // The Atribuir methods only forward values to the business object and open no database
            // scope, unlike Listar, Excluir and Salvar. These values reach the database only
            // through a later call such as Salvar.
            _jornalNegocios.AtribuirNomeJornal(nomeJornal);
        }

        /// <summary>
        /// Atribuir Jornal
        /// </summary>
        /// <param name="jornal"></param>
        public void AtribuirJornal(Jornal jornal)
        {
            // Forwards the whole entity. There is no scope here, as with the other setters.
            _jornalNegocios.AtribuirJornal(jornal);
        }

        /// <summary>
        /// Atribuir Numero Sequencial documento
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        public void AtribuirNumeroSequencialDocumento(long numeroSequencialDocumento)
        {
            _jornalNegocios.AtribuirNumeroSequencialDocumento(numeroSequencialDocumento);
        }

        /// <summary>
        /// Atribuir Numero Sequencial Jornal
        /// </summary>
        /// <param name="numeroSequencialJornal"></param>
        public void AtribuirNumeroSequencialJornal(int numeroSequencialJornal)
        {
            _jornalNegocios.AtribuirNumeroSequencialJornal(numeroSequencialJornal);
        }

        /// <summary>
        /// Atribuir Codigo Jornal
        /// </summary>
        /// <param name="codigoJornal"></param>
        public void AtribuirCodigoJornal(int codigoJornal)
        {
            _jornalNegocios.AtribuirCodigoJornal(codigoJornal);
        }

        /// <summary>
        /// Atribuir Indicador Utiliza Tabela Auxiliar Jornal
        /// </summary>
        /// <param name="indicadorUtilizaTabelaAuxiliarJornal"></param>
        public void AtribuirIndicadorUtilizaTabelaAuxiliarJornal(bool indicadorUtilizaTabelaAuxiliarJornal)
        {
            _jornalNegocios.AtribuirIndicadorUtilizaTabelaAuxiliarJornal(indicadorUtilizaTabelaAuxiliarJornal);
        }

        /// <summary>
        /// Atribuir Codigo Unidade Federativa
        /// </summary>
        /// <param name="codigoUnidadeFederativa"></param>
        public void AtribuirCodigoUnidadeFederativa(int codigoUnidadeFederativa)
        {
            _jornalNegocios.AtribuirCodigoUnidadeFederativa(codigoUnidadeFederativa);
        }

        /// <summary>
        /// Atribuir sigla Unidade Federativa
        /// </summary>
        /// <param name="siglaUnidadeFederativa"></param>
        public void AtribuirSiglaUnidadeFederativa(string siglaUnidadeFederativa)
        {
            _jornalNegocios.AtribuirSiglaUnidadeFederativa(siglaUnidadeFederativa);
        }

        /// <summary>
        /// Atribuir Indicador Utiliza Tabela Auxiliar Uf
        /// </summary>
        /// <param name="indicadorUtilizaTabelaAuxiliarUf"></param>
        public void AtribuirIndicadorUtilizaTabelaAuxiliarUf(bool indicadorUtilizaTabelaAuxiliarUf)
        {
            _jornalNegocios.AtribuirIndicadorUtilizaTabelaAuxiliarUf(indicadorUtilizaTabelaAuxiliarUf);
        }

        /// <summary>
        /// Atribuir Tipo Acao Raelizada
        /// </summary>
        /// <param name="tipoAcaoRealizada"></param>
        public void AtribuirTipoAcaoRealizada(TipoAcaoRealizada tipoAcaoRealizada)
        {
            // The action type is set without a scope. The business layer reads it to decide how
            // the pending values are applied.
            _jornalNegocios.AtribuirTipoAcaoRealizada(tipoAcaoRealizada);
        }

        /// <summary>
        /// Retorna Lista Jornal
        /// </summary>
        /// <returns></returns>
        public Jornal RetornarListaJornal()
        {
            // The name says list, but this returns a single Jornal as held by the business object.
            // No scope is opened.
            return _jornalNegocios.RetornarListaJornal();
        }
        #endregion Métodos 

        #region [Public]

        /// <summary>
        /// Exportar Xml
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                // Export runs inside a scope, so reads of the current data during the export are
                // covered.
                _jornalNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// Importar Xml
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="parametros"></param>
        /// <returns></returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                // The parameters array is passed on unchanged. Its meaning is defined by the
                // business layer.
                return _jornalNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// Importar Xml Quadro
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="numeroSequencialDocto"></param>
        /// <returns></returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _jornalNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        /// <summary>
        /// Importar Xml Quadro ITRDFP
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="FormularioAbrir"></param>
        /// <param name="numeroSequencialDocto"></param>
        /// <returns></returns>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Verificar se campo quadro está correto
        /// </summary>
        /// <returns></returns>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                // Validation runs inside a scope and returns the list of Validador entries found.
                return _jornalNegocios.VerificarErros();
            }
        }

        /// <summary>
        /// Validar Nome Jornal
        /// </summary>
        /// <param name="nomeJornal">Nome do Jornal</param>
        /// <param name="inserirTabelaAuxiliar">Inserir na Tabela auxiliar</param>
        /// <returns></returns>
        public Jornal ValidarNomeJornal(string nomeJornal, bool inserirTabelaAuxiliar)
        {
            using (new GerenciadorBD())
            {
                // When inserirTabelaAuxiliar is true, the business layer may also record the name
                // in an auxiliary table. That is why this runs inside a scope.
                return _jornalNegocios.ValidarNomeJornal(nomeJornal, inserirTabelaAuxiliar);
            }
            
        }

        #endregion
    }
}
