using System;
using System.Collections.Generic;
using System.Transactions;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Negocios.Interfaces;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Gerenciador de Cotacao de Valores Mobiliarios
    /// </summary>
    public class CotacaoValoresMobiliariosNovoGerenciador : GerenciadorBase, ICotacaoValoresMobiliariosNegocios
    {
        #region Propriedades
        /// <summary>
        /// Negócios de Cotacao de Valores Mobiliarios
        /// </summary>
        CotacaoValoresMobiliariosNovoNegocios _cotacaoValoresMobiliariosNegocios;
        #endregion

        #region Construtores

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="documento"></param>
        public CotacaoValoresMobiliariosNovoGerenciador(Documento documento)
        {
            // Facade over CotacaoValoresMobiliariosNovoNegocios. The business object is built
            // inside a short session and kept for the lifetime of this manager, so list edits
            // build up in memory until Salvar.
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                _cotacaoValoresMobiliariosNegocios=new CotacaoValoresMobiliariosNovoNegocios(documento);
            }
        }

        /// <summary>
        /// Construtor
        /// </summary>
        public CotacaoValoresMobiliariosNovoGerenciador()
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                _cotacaoValoresMobiliariosNegocios = new CotacaoValoresMobiliariosNovoNegocios();
            }
        }

        #endregion

        #region Métodos
        /// <summary>
        /// Atribuir entidade lista para o quadro correspondente em negocios
        /// </summary>
        /// <param name="cotacao"></param>
        public void AtribuirEntidadeLista(CotacaoValoresMobiliarios cotacao)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                _cotacaoValoresMobiliariosNegocios.AtribuirEntidadeLista(cotacao);     
            }
        }

        /// <summary>
        /// Verificar se houve alteração no quadro
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                using (GerenciadorBD dataBase = new GerenciadorBD())
                {
                    return _cotacaoValoresMobiliariosNegocios.HouveAlteracao;
                }
            }
            // The change flag can be set from outside, so the caller can clear it after a save or
            // mark it after a change the business object does not track.
            set
            {
                using (GerenciadorBD dataBase = new GerenciadorBD())
                {
                    _cotacaoValoresMobiliariosNegocios.HouveAlteracao = value;
                }
            }
        }

        /// <summary>
        /// Incluir item a entidade do quadro correspondete
        /// </summary>
        /// <param name="indice"></param>
        /// <param name="cotacao"></param>
        public void IncluirItem(int indice, CotacaoValoresMobiliarios cotacao)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                _cotacaoValoresMobiliariosNegocios.IncluirItem(indice, cotacao);
            }
        }

        /// <summary>
        /// Unlike every other member of this class, this check runs with no GerenciadorBD session
        /// open. It only works if the duplicate test needs no database access.
        /// </summary>
        public bool VerificarItemJaCadastrado(int indice, CotacaoValoresMobiliarios cotacao)
        {
            // The index together with the quote identifies the row being tested. This lets the
            // business layer tell an edit of the same row apart from a true duplicate.
            return _cotacaoValoresMobiliariosNegocios.VerificarItemJaCadastrado(indice, cotacao);
        }

        /// <summary>
        /// Remover item a entidade do quadro correspondete
        /// </summary>
        /// <param name="indice"></param>
        /// <param name="cotacao"></param>
        public void RemoverItem(int indice, CotacaoValoresMobiliarios cotacao)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                _cotacaoValoresMobiliariosNegocios.RemoverItem(indice, cotacao);
            }
        }

        /// <summary>
        /// Incluir item removido para retorna-lo à lista de cotações
        /// </summary>
        public void IncluirItemDeletado(CotacaoValoresMobiliarios cotacao)
        {
            // This puts a removed quote back into the working list, undoing RemoverItem without a
            // round trip to the database.
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                _cotacaoValoresMobiliariosNegocios.IncluirItemDeletado(cotacao);
            }
        }

        /// <summary>
        /// Listar ClasseAcao
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarClasseAcao()
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                return _cotacaoValoresMobiliariosNegocios.ListarClasseAcao();
            }
        }
        
        /// <summary>
        /// Retornar lista de Cotacao Valores Mobiliarios
        /// </summary>
        /// <returns></returns>
        public List<CotacaoValoresMobiliarios> ListarCotacoesValoresMobiliarios()
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                return _cotacaoValoresMobiliariosNegocios.ListarCotacoesValoresMobiliarios();   
            }
        }

        /// <summary>
        /// Retornar lista de Cotacao Valores Mobiliarios cujo o documento é o documento atual
        /// </summary>
        /// <returns></returns>
        public List<CotacaoValoresMobiliarios> ListarCotacoesValoresMobiliarios(long numeroSequencialDocumento)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                return _cotacaoValoresMobiliariosNegocios.ListarCotacoesValoresMobiliarios(numeroSequencialDocumento);
            }
        }
        
        /// <summary>
        /// Listar Entidade Administradora
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarEntidadeAdministradora(int versaoDominio, short opcaoDominio)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                return _cotacaoValoresMobiliariosNegocios.ListarEntidadeAdministradora(versaoDominio,opcaoDominio);
            }
        }
        
        /// <summary>
        /// Listar Escala Acao
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarEscalaAcao()
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                return _cotacaoValoresMobiliariosNegocios.ListarEscalaAcao();
            }
        }
        
        /// <summary>
        /// Listar Especie Acao
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarEspecieAcao()
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                return _cotacaoValoresMobiliariosNegocios.ListarEspecieAcao();
            }
        }

        /// <summary>
        /// Listar exercicios sociais
        /// </summary>
        /// <returns></returns>
        public List<ExercicioSocial> ListarExerciciosSociais()
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                return _cotacaoValoresMobiliariosNegocios.ListarExerciciosSociais();
            }
        }
        
        /// <summary>
        /// Listar Mercado Valor Mobiliario
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarMercadoValorMobiliario(int codigoSelecionado)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                return _cotacaoValoresMobiliariosNegocios.ListarMercadoValorMobiliario(codigoSelecionado);
            }
        }
        
        /// <summary>
        /// Listar Valores Mobiliarios
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarValorMobiliario()
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                ValorMobiliarioMantidoTesourariaNegocios _valoresMobiliariosNegocios = new ValorMobiliarioMantidoTesourariaNegocios();
                // Security types come from the treasury-held business class, filtered by this
                // section's document. They are not read from the quote business object.
                return _valoresMobiliariosNegocios.ListarValorMobiliario(_cotacaoValoresMobiliariosNegocios.Documento);
            }
        }

        /// <summary>
        /// Listar Escala Cotacao
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarEscalaCotacao()
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                // The public name ListarEscalaCotacao maps to the business method
                // ListaEscalaCotacao.
                return _cotacaoValoresMobiliariosNegocios.ListaEscalaCotacao();
            }
        }

        /// <summary>
        /// Retorna lista
        /// </summary>
        /// <returns></returns>
        public List<CotacaoValoresMobiliarios> RetornarLista()
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                return _cotacaoValoresMobiliariosNegocios.RetornarLista();
            }
        }

        /// <summary>
        /// Salvar
        /// </summary>
        public void Salvar()
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                // Unlike the other section's save, no TransactionScope is opened here. Whether the
                // writes are atomic depends on the business layer or on the session.
                _cotacaoValoresMobiliariosNegocios.Salvar();
            }
        }

        /// <summary>
        /// Salvar
        /// </summary>
        public void Salvar(CotacaoValoresMobiliarios cotacao)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                _cotacaoValoresMobiliariosNegocios.Salvar(cotacao);
            }
        }
        
        /// <summary>
        /// Selecionar
        /// </summary>
        /// <param name="cotacao"></param>
        /// <returns></returns>
        public CotacaoValoresMobiliarios Selecionar(CotacaoValoresMobiliarios cotacao)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                return _cotacaoValoresMobiliariosNegocios.Selecionar(cotacao);
            }
        }

        /// <summary>
        /// Validar campo data
        /// </summary>
        /// <param name="data"></param>
        /// <param name="exe"></param>
        /// <returns></returns>
        public bool ValidarCampoData(string data, int exe)
        {
            using(GerenciadorBD dataBase=new GerenciadorBD())
            {
                return _cotacaoValoresMobiliariosNegocios.ValidarCampoData(data, exe);
            }
        }
        
        /// <summary>
        /// Validar campo data
        /// </summary>
        /// <param name="data"></param>
        /// <param name="exe"></param>
        /// <returns></returns>
        public bool ValidarCampoData(string data, ExercicioSocial exe)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                return _cotacaoValoresMobiliariosNegocios.ValidarCampoData(data, exe);
            }
        }
        
        /// <summary>
        /// Validar campo de descrição de outros valores mobiliários
        /// </summary>
        /// <param name="descricao"></param>
        /// <returns></returns>
        public bool ValidarCampoDescricaoOutrosValores(string descricao)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                return _cotacaoValoresMobiliariosNegocios.ValidarCampoDescricaoOutrosValores(descricao);
            }
        }
        
        /// <summary>
        /// Exportar Xml
        /// </summary>
        /// <param name="caminhoArquivo">Caminho físico do arquivo</param>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                _cotacaoValoresMobiliariosNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// Importar Xml
        /// </summary>
        /// <param name="caminhoArquivo">Caminho físico do arquivo</param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                return _cotacaoValoresMobiliariosNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// Importar XML da tela de quadro
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="numeroSequencialDocto"></param>
        /// <returns></returns>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                return _cotacaoValoresMobiliariosNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        /// <summary>
        /// Importar XML da tela de quadro
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="FormularioAbrir"></param>
        /// <returns></returns>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // This member is required by GerenciadorBase and always throws here.
            throw new Exception("The method or operation is not implemented.");
        }

        public void ExcluirTodos(int numeroSequencialRegistroNorrovio)
        {
            // The session is opened with the true argument before the delete. CommitTransaction is
            // called only after ExcluirTodos returns, so an exception skips the commit.
            using (GerenciadorBD dataBase = new GerenciadorBD(true))
            {
                _cotacaoValoresMobiliariosNegocios.ExcluirTodos(numeroSequencialRegistroNorrovio);
                dataBase.CommitTransaction();
            }
        }

        /// <summary>
        /// Verificar erros
        /// </summary>
        /// <returns></returns>
        public override IList<Validador> VerificarErros()
        {
            using (GerenciadorBD dataBase = new GerenciadorBD())
            {
                // Error checks run inside a session because they may query the database.
                return _cotacaoValoresMobiliariosNegocios.VerificarErros();
            }
        }
        #endregion
    }
}
