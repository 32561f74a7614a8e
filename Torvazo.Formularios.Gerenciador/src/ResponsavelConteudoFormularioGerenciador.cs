/*
 * Serves the form for the person responsible for the content by holding one
 * ResponsavelConteudoFormularioNegocios and forwarding every call to it. SetTags, Salvar, Excluir,
 * Selecionar, ListarCargosFuncoes, the XML members and VerificarErros are each wrapped in a
 * GerenciadorBD scope. The Atribuir and Retornar accessors, Atualizar and the two properties go
 * straight to the business object.
 */
using System;
using System.Collections.Generic;

using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Overrides the XML and VerificarErros members of GerenciadorBase and adds no interface.
    /// </summary>
    public class ResponsavelConteudoFormularioGerenciador: GerenciadorBase
    {
        #region Atributos

        /// <summary>
        /// The only state, assigned by every constructor; all flags and field values live on this
        /// object.
        /// </summary>
        ResponsavelConteudoFormularioNegocios _responsavelNegocios;

        #endregion


        #region Propriedades

        /// <summary>
        /// Read-only here, so callers cannot reset the change flag through this manager.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return this._responsavelNegocios.HouveAlteracao;
            }
        }

        public bool CarregamentoInicial
        {
            get 
            {
                return this._responsavelNegocios.CarregamentoInicial;
            }
            set 
            {
                this._responsavelNegocios.CarregamentoInicial = value;
            }
        }

        #endregion


        #region Métodos
        /// <summary>
        /// The tag set is handed to the business object unchanged, inside a GerenciadorBD scope.
        /// </summary>
        public void SetTags(TagsControlesResponsavelConteudo tagsControles)
        {
            using (new GerenciadorBD())
            {
                _responsavelNegocios.SetTags(tagsControles);
            }

        }

        public ResponsavelConteudoFormularioGerenciador()
        {
            using(new GerenciadorBD())
            {
                this._responsavelNegocios = new ResponsavelConteudoFormularioNegocios();
            }
        }

        /// <summary>
        /// Takes an int sequence number, unlike managers that take long; the Documento overload
        /// converts to match.
        /// </summary>
        public ResponsavelConteudoFormularioGerenciador(int numeroSequencialDocumento)
        {
            using(new GerenciadorBD())
            {
                this._responsavelNegocios = new ResponsavelConteudoFormularioNegocios(numeroSequencialDocumento);
            }
        }

        public ResponsavelConteudoFormularioGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                // Convert.ToInt32 throws OverflowException for a sequence number above 2147483647
                // (for example 3000000000), so construction fails for such a document. A null
                // documento throws NullReferenceException.
                this._responsavelNegocios = new ResponsavelConteudoFormularioNegocios(Convert.ToInt32(documento.NumeroSequencialDocumento));
            }
        }

        public void Salvar(ResponsavelConteudoFormulario responsavel)
        {
            using (new GerenciadorBD())
            {
                _responsavelNegocios.Salvar(responsavel);
            }
        }

        /// <summary>
        /// Deletes by responsible-person code rather than by entity.
        /// </summary>
        public void Excluir(int codResponsavel)
        {
            using (new GerenciadorBD())
            {
                _responsavelNegocios.Excluir(codResponsavel);
            }
        }

        public void AtribuirNomeResponsavel(string nomeResponsavel)
        {
            this._responsavelNegocios.AtribuirNomeResponsavel(nomeResponsavel);
        }
        public void AtribuirDescricaoCargo(string descricaoCargo)
        {
            this._responsavelNegocios.AtribuirDescricaoCargo(descricaoCargo);
        }
        /// <summary>
        /// The Retornar methods take a string and pass it on; the business object decides what that
        /// argument does.
        /// </summary>
        public string RetornarNomeResponsavel(string nomeResponsavel)
        {
            return this._responsavelNegocios.RetornarNomeResponsavel(nomeResponsavel);
        }
        public string RetornarDescricaoCargo(string descricaoCargo)
        {
            return this._responsavelNegocios.RetornarDescricaoCargo(descricaoCargo);
        }

        public ResponsavelConteudoFormulario Selecionar(int codResponsavel)
        {
            using (new GerenciadorBD())
            {
                return _responsavelNegocios.Selecionar(codResponsavel);
            }
        }

        public IList<DetalheDominio> ListarCargosFuncoes()
        {
            using (new GerenciadorBD())
            {
                return _responsavelNegocios.ListarCargosFuncoes();
            }
        }

        /// <summary>
        /// Forwarded without a GerenciadorBD scope, like the Atribuir and Retornar accessors.
        /// </summary>
        public void Atualizar(ResponsavelConteudoFormulario responsavel)
        {
            this._responsavelNegocios.Atualizar(responsavel);
        }

        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                this._responsavelNegocios.ExportarXml(caminhoArquivo);
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return this._responsavelNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return this._responsavelNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }
        /// <summary>
        /// Returns the business layer's Validador list unchanged.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return this._responsavelNegocios.VerificarErros();
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
