/*
 * Forwards each call to one AtivosIntangiveisNegocios, which is built for a given Documento when
 * this object is constructed. Each method call runs inside a using block that creates a
 * GerenciadorBD and disposes it when the call returns or throws. This class keeps no state of its
 * own besides that one reference, so the selected item, its edited fields and the change flags all
 * live in _negocios. The two properties are the exception: they reach _negocios with no
 * GerenciadorBD around them. The XML and validation members override GerenciadorBase, so code
 * holding the base type reaches this form through them.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Fachada sobre AtivosIntangiveisNegocios. Os acessores e atribuições agem sobre o item escolhido com SelecionarItem.
    /// </summary>
    public class AtivosIntangiveisGerenciador : GerenciadorBase
    {
        /// <summary>
        /// Set only in the constructor and never replaced. Every call on this instance therefore
        /// works against the same business object, along with whatever selection and edits it
        /// already holds.
        /// </summary>
        private AtivosIntangiveisNegocios _negocios;

        /// <summary>
        /// The business object is created inside a GerenciadorBD scope, which is disposed as soon
        /// as construction finishes. If the AtivosIntangiveisNegocios constructor throws, the scope
        /// is still disposed and no instance of this class is returned.
        /// </summary>
        public AtivosIntangiveisGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
                _negocios = new AtivosIntangiveisNegocios(documento);
        }

        /// <summary>
        /// Like every Atribuir method here, the value is handed over unchanged, so any checks or
        /// conversion happen in _negocios.
        /// </summary>
        public void AtribuirAtivo(String ativo)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirAtivo(ativo);
        }

        public void AtribuirCodigoTipo(Int32 codigoTipo)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirCodigoTipo(codigoTipo);
        }

        public void AtribuirConsequenciasPerdas(String consequenciasPerdas)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirConsequenciasPerdas(consequenciasPerdas);
        }

        public void AtribuirDescricaoTipo(String descricaoTipo)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirDescricaoTipo(descricaoTipo);
        }

        public void AtribuirDuracao(String duracao)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirDuracao(duracao);
        }

        public void AtribuirEventosPodemCausarPerdas(String eventosPodemCausarPerdas)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirEventosPodemCausarPerdas(eventosPodemCausarPerdas);
        }

        /// <summary>
        /// Read and written directly on _negocios with no GerenciadorBD scope, unlike the methods
        /// of this class. The flag belongs to the business object, so a value set here is seen by
        /// every later call.
        /// </summary>
        public Boolean CarregamentoInicial
        {
            get { return _negocios.CarregamentoInicial; }
            set { _negocios.CarregamentoInicial = value; }
        }

        public void ExcluirItem()
        {
            using (new GerenciadorBD())
                _negocios.ExcluirItem();
        }

        /// <summary>
        /// Read-only at this level: the change flag is owned by _negocios, and this class gives
        /// callers no way to reset it.
        /// </summary>
        public Boolean HouveAlteracao
        {
            get { return _negocios.HouveAlteracao; }
        }

        public void IncluirItem()
        {
            using (new GerenciadorBD())
                _negocios.IncluirItem();
        }

        /// <summary>
        /// The reference from _negocios is returned as is, with no copy made at this level.
        /// </summary>
        public IList<PatentesMarcasFranquias> Listar()
        {
            using (new GerenciadorBD())
                return _negocios.Listar();
        }

        /// <summary>
        /// Unlike Listar, the result is copied into a new List&lt;DetalheDominio&gt;. Adding or
        /// removing entries in the returned list therefore leaves the collection from _negocios
        /// untouched.
        /// </summary>
        public List<DetalheDominio> ListarCodigoTipoAtivosIntangiveisDominio()
        {
            using (new GerenciadorBD())
                return new List<DetalheDominio>(_negocios.ListarCodigoTipoAtivosIntangiveisDominio());
        }

        /// <summary>
        /// With a return inside a using block, the value is computed first, then the GerenciadorBD
        /// is disposed, and only then does the value reach the caller. This holds for every
        /// Retornar and Listar method in this class.
        /// </summary>
        public String RetornarAtivo()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarAtivo();
        }

        public Int32 RetornarCodigoTipo()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarCodigoTipo();
        }

        public String RetornarConsequenciasPerdas()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarConsequenciasPerdas();
        }

        public String RetornarDuracao()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarDuracao();
        }

        public PatentesMarcasFranquias RetornarEntidadeSelecionada()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarEntidadeSelecionada();
        }

        public String RetornarEventosPodemCausarPerdas()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarEventosPodemCausarPerdas();
        }

        public int RetornarIndiceEntidadeSelecionada()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarIndiceEntidadeSelecionada();
        }

        /// <summary>
        /// Salvar and SalvarItem are separate calls into _negocios, and no transaction is opened at
        /// this level for either one.
        /// </summary>
        public void Salvar()
        {
            using (new GerenciadorBD())
                _negocios.Salvar();
        }

        public void SalvarItem()
        {
            using (new GerenciadorBD())
                _negocios.SalvarItem();
        }

        /// <summary>
        /// The index goes to _negocios unchecked, so what an out-of-range value does is decided
        /// there.
        /// </summary>
        public void SelecionarItem(int indice)
        {
            using (new GerenciadorBD())
                _negocios.SelecionarItem(indice);
        }

        public void ValidarAcaoSalvar()
        {
            using (new GerenciadorBD())
                _negocios.ValidarAcaoSalvar();
        }

        public void ValidarEntidadeSelecionada()
        {
            using (new GerenciadorBD())
                _negocios.ValidarEntidadeSelecionada();
        }

        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
                _negocios.ExportarXml(caminhoArquivo);
        }

        /// <summary>
        /// parametros is forwarded as the same array, so arguments the caller passed separately
        /// arrive in _negocios in the same order.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
                return _negocios.ImportarXml(caminhoArquivo, parametros);
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
                return _negocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
                return _negocios.ImportarXmlQuadroITRDFP(caminhoArquivo, FormularioAbrir, numeroSequencialDocto);
        }

        /// <summary>
        /// Returns the Validador list built by _negocios unchanged; this method adds and removes
        /// nothing.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
                return _negocios.VerificarErros();
        }
    }
}
