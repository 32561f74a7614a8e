using System;
using System.Collections.Generic;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Manager for texts attached to a security. Unlike the other managers, its Salvar, Atualizar
    /// and Excluir do not commit.
    /// </summary>
    public class TextoAnexoValorMobiliarioGerenciador : GerenciadorBase
    {
        private TextoAnexoValorMobiliarioNegocios _textoAnexoValorMobiliarioNegocios = null;

        /// <summary>
        /// Construtor
        /// </summary>
        public TextoAnexoValorMobiliarioGerenciador()
        {
            // The parameterless constructor opens no session.
            _textoAnexoValorMobiliarioNegocios = new TextoAnexoValorMobiliarioNegocios();
        }

        /// <summary>
        /// Construtor
        /// </summary>
        public TextoAnexoValorMobiliarioGerenciador(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario, int numeroGrupoRelacionado, int numeroQuadroRelacionado, int numeroCampoRelacionado, int numeroSubCampo)
        {
            // An empty string is passed as the last constructor argument; the business layer
            // decides what it means.
            using (new GerenciadorBD())
                _textoAnexoValorMobiliarioNegocios = new TextoAnexoValorMobiliarioNegocios(numeroSequencialDocumento, numeroIdentificacaoValorMobiliario, numeroGrupoRelacionado, numeroQuadroRelacionado, numeroCampoRelacionado, numeroSubCampo, "");
        }

        /// <summary>
        /// Método que chama o método Salvar da regra de negócio.
        /// </summary>
        public void Salvar()
        {
            // The catch only rethrows, which keeps the original stack trace, so the try block has
            // no effect on behaviour.
            try
            {
                // A plain session is opened here with no commit call, unlike the Salvar methods of
                // the other managers.
                using (new GerenciadorBD())
                    _textoAnexoValorMobiliarioNegocios.Salvar();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método que chama o método Listar da regra de negócio.
        /// </summary>
        /// <returns>TextoAnexoValorMobiliario com informações populadas.</returns>
        public TextoAnexoValorMobiliario Listar(int numeroIdentificacaoValorMobiliario, int codGrupo, int codQuadro, int codCampo,
            int codSubCampo)
        {
            try
            {
                using (new GerenciadorBD())
                    return _textoAnexoValorMobiliarioNegocios.Listar(numeroIdentificacaoValorMobiliario, codGrupo, codQuadro, codCampo, codSubCampo);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Takes both the new and the previous record, so the business layer can locate the
        /// existing row by its old values.
        /// </summary>
        public void Atualizar(TextoAnexoValorMobiliario textoAnexoValorMobiliario, TextoAnexoValorMobiliario textoAnexoValorMobiliarioAnterior)
        {
            try
            {
                using (new GerenciadorBD())
                    _textoAnexoValorMobiliarioNegocios.Atualizar(textoAnexoValorMobiliario, textoAnexoValorMobiliarioAnterior);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método que chama o método Excluir da regra de negócio.
        /// </summary>
        public void Excluir(TextoAnexoValorMobiliario textoAnexoValorMobiliario)
        {
            try
            {
                using (new GerenciadorBD())
                    _textoAnexoValorMobiliarioNegocios.Excluir(textoAnexoValorMobiliario);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Método que chama o método Selecionar da regra de negócio.
        /// </summary>
        /// <returns>TextoAnexoValorMobiliario com informações populadas.</returns>
        public TextoAnexoValorMobiliario Selecionar()
        {
            try
            {
                using (new GerenciadorBD())
                    return _textoAnexoValorMobiliarioNegocios.Selecionar();
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region Atributes

        /// <summary>
        /// Método que atribui o valor para o atributo da regra de negócio.
        /// </summary>
        /// <param name="numeroIdentificacaoValorMobiliario"></param>
        public void AtribuirNumeroIdentificacaoValorMobiliario(int numeroIdentificacaoValorMobiliario)
        {
            // The Atribuir and Retornar methods open no session and only read or write the
            // in-memory record.
            _textoAnexoValorMobiliarioNegocios.AtribuirNumeroIdentificacaoValorMobiliario(numeroIdentificacaoValorMobiliario);
        }

        /// <summary>
        /// Método que atribui o valor para o atributo da regra de negócio.
        /// </summary>
        /// <param name="numeroGrupoRelacionado"></param>
        public void AtribuirNumeroGrupoRelacionado(int numeroGrupoRelacionado)
        {
            _textoAnexoValorMobiliarioNegocios.AtribuirNumeroGrupoRelacionado(numeroGrupoRelacionado);
        }

        /// <summary>
        /// Método que atribui o valor para o atributo da regra de negócio.
        /// </summary>
        /// <param name="numeroQuadroRelacionado"></param>
        public void AtribuirNumeroQuadroRelacionado(int numeroQuadroRelacionado)
        {
            _textoAnexoValorMobiliarioNegocios.AtribuirNumeroQuadroRelacionado(numeroQuadroRelacionado);
        }

        /// <summary>
        /// Método que atribui o valor para o atributo da regra de negócio.
        /// </summary>
        /// <param name="numeroCampoRelacionado"></param>
        public void AtribuirNumeroCampoRelacionado(int numeroCampoRelacionado)
        {
            _textoAnexoValorMobiliarioNegocios.AtribuirNumeroCampoRelacionado(numeroCampoRelacionado);
        }

        /// <summary>
        /// Método que atribui o valor para o atributo da regra de negócio.
        /// </summary>
        /// <param name="numeroSubCampo"></param>
        public void AtribuirNumeroSubCampo(int numeroSubCampo)
        {
            _textoAnexoValorMobiliarioNegocios.AtribuirNumeroSubCampo(numeroSubCampo);
        }

        /// <summary>
        /// Método que atribui o valor para o atributo da regra de negócio.
        /// </summary>
        /// <param name="texto"></param>
        public void AtribuirTexto(string texto)
        {
            _textoAnexoValorMobiliarioNegocios.AtribuirTexto(texto);
        }

        /// <summary>
        /// Método que atribui o valor para o atributo da regra de negócio.
        /// </summary>
        /// <param name="idioma"></param>
        public void AtribuirIdioma(int idioma)
        {
            _textoAnexoValorMobiliarioNegocios.AtribuirIdioma(idioma);
        }

        /// <summary>
        /// Método que retorna o valor do atributo da regra de negócio.
        /// </summary>
        public long RetornarNumeroIdentificacaoValorMobiliario()
        {
            // Returns long, although the matching setter takes an int.
            return _textoAnexoValorMobiliarioNegocios.RetornarNumeroIdentificacaoValorMobiliario();
        }

        /// <summary>
        /// Método que retorna o valor do atributo da regra de negócio.
        /// </summary>
        public int RetornarNumeroGrupoRelacionado()
        {
            return _textoAnexoValorMobiliarioNegocios.RetornarNumeroGrupoRelacionado();
        }

        /// <summary>
        /// Método que retorna o valor do atributo da regra de negócio.
        /// </summary>
        public int RetornarNumeroQuadroRelacionado()
        {
            return _textoAnexoValorMobiliarioNegocios.RetornarNumeroQuadroRelacionado();
        }

        /// <summary>
        /// Método que retorna o valor do atributo da regra de negócio.
        /// </summary>
        public int RetornarNumeroCampoRelacionado()
        {
            return _textoAnexoValorMobiliarioNegocios.RetornarNumeroCampoRelacionado();
        }

        /// <summary>
        /// Método que retorna o valor do atributo da regra de negócio.
        /// </summary>
        public int RetornarNumeroSubCampo()
        {
            return _textoAnexoValorMobiliarioNegocios.RetornarNumeroSubCampo();
        }

        /// <summary>
        /// Método que retorna o valor do atributo da regra de negócio.
        /// </summary>
        public string RetornarTexto()
        {
            return _textoAnexoValorMobiliarioNegocios.RetornarTexto();
        }

        /// <summary>
        /// Método que retorna o valor do atributo da regra de negócio.
        /// </summary>
        public int RetornarIdioma()
        {
            return _textoAnexoValorMobiliarioNegocios.RetornarIdioma();
        }

        #endregion

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
                return _textoAnexoValorMobiliarioNegocios.ImportarXml(caminhoArquivo, parametros);
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
                return _textoAnexoValorMobiliarioNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // Always throws.
            throw new Exception("The method or operation is not implemented.");
        }

        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
                _textoAnexoValorMobiliarioNegocios.ExportarXml(caminhoArquivo);
        }

        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
                return _textoAnexoValorMobiliarioNegocios.VerificarErros();
        }
    }
}
