/*
 * Wraps a single CotacaoValoresMobiliariosNegocios instance so that callers can use the
 * ICotacaoValoresMobiliariosNegocios contract and the GerenciadorBase XML and validation hooks.
 * Nearly every member opens a new GerenciadorBD in a using block, forwards the call to the
 * business object, and lets the block dispose the GerenciadorBD when the call returns or throws.
 * The in-memory list edits (AtribuirEntidadeLista, IncluirItem, RemoverItem, IncluirItemDeletado)
 * and the HouveAlteracao flag all act on that one business object. A later Salvar on the same
 * instance therefore sees those edits. ExcluirTodos is the one member here that opens its
 * GerenciadorBD with a flag and commits explicitly.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Negocios.Interfaces;

namespace Torvazo.Formularios.Gerenciador
{
    public class CotacaoValoresMobiliariosGerenciador : GerenciadorBase, ICotacaoValoresMobiliariosNegocios
    {

        /// <summary>
        /// This is the only state the class holds, and every member reaches it. List edits, the
        /// change flag and the Documento persist here between calls, while each GerenciadorBD lives
        /// for a single call.
        /// </summary>
        private CotacaoValoresMobiliariosNegocios _cotacaoValoresMobiliariosNegocios;

        /// <summary>
        /// The Documento goes straight to the business object, which exposes it again through its
        /// Documento property. ListarValorMobiliario relies on that property.
        /// </summary>
        public CotacaoValoresMobiliariosGerenciador(Documento documento)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._cotacaoValoresMobiliariosNegocios = new CotacaoValoresMobiliariosNegocios(documento);
            }
        }

        /// <summary>
        /// This builds the business object without a document. Whatever Documento it then exposes
        /// is its own default.
        /// </summary>
        public CotacaoValoresMobiliariosGerenciador()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._cotacaoValoresMobiliariosNegocios = new CotacaoValoresMobiliariosNegocios();
            }
        }


        #region ICotacaoValoresMobiliariosNegocios Membros
        /// <summary>
        /// This replaces or adds to the list inside the business object. Any later IncluirItem,
        /// RemoverItem or Salvar on this instance works against that list.
        /// </summary>
        public void AtribuirEntidadeLista(CotacaoValoresMobiliarios cotacao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._cotacaoValoresMobiliariosNegocios.AtribuirEntidadeLista(cotacao);
            }
        }

        /// <summary>
        /// The getter and the setter each open their own GerenciadorBD scope. Setting the value
        /// from the caller, for example back to false after a save, writes the flag held by the
        /// business object.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
                {
                    return this._cotacaoValoresMobiliariosNegocios.HouveAlteracao;
                }
            }
            set
            {
                using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
                {
                    this._cotacaoValoresMobiliariosNegocios.HouveAlteracao = value;
                }
            }
        }

        /// <summary>
        /// The indice value is forwarded unchanged. Any range rule for it belongs to the business
        /// object.
        /// </summary>
        public void IncluirItem(int indice, CotacaoValoresMobiliarios cotacao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._cotacaoValoresMobiliariosNegocios.IncluirItem(indice, cotacao);
            }
        }

        /// <summary>
        /// Unlike the other forwarding members, this check runs without a GerenciadorBD scope. It
        /// only reads whatever list the business object already holds.
        /// </summary>
        public bool VerificarItemJaCadastrado(int indice, CotacaoValoresMobiliarios cotacao)
        {
            return this._cotacaoValoresMobiliariosNegocios.VerificarItemJaCadastrado(indice, cotacao);
        }

        public void RemoverItem(int indice, CotacaoValoresMobiliarios cotacao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._cotacaoValoresMobiliariosNegocios.RemoverItem(indice, cotacao);
            }
        }

        /// <summary>
        /// This records the entry in the business object's separate deleted-items collection rather
        /// than in the visible list. That keeps the deletion pending until a Salvar call.
        /// </summary>
        public void IncluirItemDeletado(CotacaoValoresMobiliarios cotacao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._cotacaoValoresMobiliariosNegocios.IncluirItemDeletado(cotacao);
            }
        }

        public IList<DetalheDominio> ListarClasseAcao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._cotacaoValoresMobiliariosNegocios.ListarClasseAcao();
            }
        }

        /// <summary>
        /// With no argument, the business object decides which document's quotations are returned.
        /// The overload below names the document by its sequential number.
        /// </summary>
        public List<CotacaoValoresMobiliarios> ListarCotacoesValoresMobiliarios()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._cotacaoValoresMobiliariosNegocios.ListarCotacoesValoresMobiliarios();
            }
        }

        public List<CotacaoValoresMobiliarios> ListarCotacoesValoresMobiliarios(long numeroSequencialDocumento)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._cotacaoValoresMobiliariosNegocios.ListarCotacoesValoresMobiliarios(numeroSequencialDocumento);
            }
        }

        public IList<DetalheDominio> ListarEntidadeAdministradora(int versaoDominio, short opcaoDominio)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._cotacaoValoresMobiliariosNegocios.ListarEntidadeAdministradora(versaoDominio, opcaoDominio);
            }
        }

        public IList<DetalheDominio> ListarEscalaAcao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._cotacaoValoresMobiliariosNegocios.ListarEscalaAcao();
            }
        }

        public IList<DetalheDominio> ListarEspecieAcao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._cotacaoValoresMobiliariosNegocios.ListarEspecieAcao();
            }
        }

        public List<ExercicioSocial> ListarExerciciosSociais()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._cotacaoValoresMobiliariosNegocios.ListarExerciciosSociais();
            }
        }

        public IList<DetalheDominio> ListarMercadoValorMobiliario(int codigoSelecionado)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._cotacaoValoresMobiliariosNegocios.ListarMercadoValorMobiliario(codigoSelecionado);
            }
        }

        public IList<DetalheDominio> ListarValorMobiliario()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // This delegates to a different business class,
                // ValorMobiliarioMantidoTesourariaNegocios, and supplies the Documento held by
                // this instance's business object. The result therefore depends on which
                // constructor built this manager.
                return new ValorMobiliarioMantidoTesourariaNegocios().ListarValorMobiliario(this._cotacaoValoresMobiliariosNegocios.Documento);
            }
        }

        public IList<DetalheDominio> ListarEscalaCotacao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
               // The member names differ on purpose to match the business class: the public name
               // is ListarEscalaCotacao, and it forwards to ListaEscalaCotacao.
               return this._cotacaoValoresMobiliariosNegocios.ListaEscalaCotacao();
            }
        }

        public List<CotacaoValoresMobiliarios> RetornarLista()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._cotacaoValoresMobiliariosNegocios.RetornarLista();
            }
        }

        /// <summary>
        /// This saves the whole state accumulated in the business object. The overload below saves
        /// a single quotation.
        /// </summary>
        public void Salvar()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._cotacaoValoresMobiliariosNegocios.Salvar();
            }
        }

        public void Salvar(CotacaoValoresMobiliarios cotacao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._cotacaoValoresMobiliariosNegocios.Salvar(cotacao);
            }
        }

        public CotacaoValoresMobiliarios Selecionar(CotacaoValoresMobiliarios cotacao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._cotacaoValoresMobiliariosNegocios.Selecionar(cotacao);
            }
        }

        /// <summary>
        /// Two overloads exist: this one takes the exe argument as an int, and the next one takes
        /// it as an ExercicioSocial. Both return the business object's verdict unchanged.
        /// </summary>
        public bool ValidarCampoData(string data, int exe)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._cotacaoValoresMobiliariosNegocios.ValidarCampoData(data, exe);
            }
        }

        public bool ValidarCampoData(string data, ExercicioSocial exe)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _cotacaoValoresMobiliariosNegocios.ValidarCampoData(data, exe);
            }
        }

        public bool ValidarCampoDescricaoOutrosValores(string descricao)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return _cotacaoValoresMobiliariosNegocios.ValidarCampoDescricaoOutrosValores(descricao);
            }
        }
        #endregion

        #region ICotacaoValoresMobiliariosNegocios Membros


        /// <summary>
        /// This overrides the GerenciadorBase hook and writes the business object's data to
        /// caminhoArquivo.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {

            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._cotacaoValoresMobiliariosNegocios.ExportarXml(caminhoArquivo);
            }

        }

        /// <summary>
        /// The parametros array is passed on as a single array, so the business object receives
        /// exactly what the caller supplied, including an empty array.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._cotacaoValoresMobiliariosNegocios.ImportarXml(caminhoArquivo, parametros);
            }

        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._cotacaoValoresMobiliariosNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }

        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void ExcluirTodos(int numeroSequencialRegistroNorrovio)
        {
            // This constructs GerenciadorBD with true and pairs it with the explicit
            // CommitTransaction below. No other member in this class does either.
            using (GerenciadorBD gbd = new GerenciadorBD(true))
            {
                this._cotacaoValoresMobiliariosNegocios.ExcluirTodos(numeroSequencialRegistroNorrovio);
                // The commit runs only after ExcluirTodos returns normally. If it throws, this
                // line is skipped and the using block disposes gbd without committing.
                gbd.CommitTransaction();
            }
        }

        /// <summary>
        /// The validator list comes from the business object, so its contents reflect the state
        /// built up on this instance.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._cotacaoValoresMobiliariosNegocios.VerificarErros();
            }
        }

        #endregion
    }
}
