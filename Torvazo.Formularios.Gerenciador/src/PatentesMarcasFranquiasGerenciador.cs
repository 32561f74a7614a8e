/*
 * Fronts the patents, trademarks and franchises form by delegating to one
 * PatentesMarcasFranquiasNegocios held in _negocios. The manager keeps no state of its own, so
 * values given to the Atribuir methods, the selection made with SelecionarItem and the change
 * flags all live in _negocios. Atribuir and Retornar pairs write and read one field each;
 * IncluirItem, SalvarItem, ExcluirItem, SelecionarItem and Salvar forward item and save actions.
 * Most members use a braceless using on a new GerenciadorBD; the two flag properties and the
 * parameterless constructor reach _negocios without that scope.
 */
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    public class PatentesMarcasFranquiasGerenciador : GerenciadorBase
    {
        private PatentesMarcasFranquiasNegocios _negocios;
        /// <summary>
        /// Both flag accessors go to _negocios directly, with no GerenciadorBD scope, unlike the
        /// methods below.
        /// </summary>
        public bool CarregamentoInicial
        {
            get{ return _negocios.CarregamentoInicial; }
            set{ _negocios.CarregamentoInicial = value; }
        }

        public bool HouveAlteracao
        {
            get { return _negocios.HouveAlteracao; }
        }

        /// <summary>
        /// Only this constructor wraps creation of the business object in a GerenciadorBD; the
        /// parameterless one below builds it without a scope.
        /// </summary>
        public PatentesMarcasFranquiasGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
                _negocios = new PatentesMarcasFranquiasNegocios(documento);
        }

        public PatentesMarcasFranquiasGerenciador()
        {
            _negocios = new PatentesMarcasFranquiasNegocios();
        }
        /// <summary>
        /// A braceless using covers exactly the one statement that follows, so the scope is
        /// disposed as soon as the delegated call returns or throws.
        /// </summary>
        public void AtribuirCodigoTipo(int codigoTipo)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirCodigoTipo(codigoTipo);
        }

        public void AtribuirDescricaoTipo(string descricaoTipo)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirDescricaoTipo(descricaoTipo);
        }

        public void AtribuirAtivo(string ativo)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirAtivo(ativo);
        }

        public void AtribuirConsequenciasPerdas(string consequenciasPerdas)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirConsequenciasPerdas(consequenciasPerdas);
        }

        public void AtribuirEventosPodemCausarPerdas(string eventosPodemCausarPerdas)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirEventosPodemCausarPerdas(eventosPodemCausarPerdas);
        }

        public void AtribuirDuracao(string duracao)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirDuracao(duracao);
        }

        public void AtribuirTerritorioAfetado(string territorioAfetado)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirTerritorioAfetado(territorioAfetado);
        }

        /// <summary>
        /// A return inside a braceless using still disposes the GerenciadorBD before the value
        /// reaches the caller.
        /// </summary>
        public int RetornarCodigoTipo()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarCodigoTipo();

            
        }
        public string RetornarDescricaoTipo()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarDescricaoTipo();
        }
        public string RetornarAtivo()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarAtivo();

            
        }
        public string RetornarConsequenciasPerdas()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarConsequenciasPerdas();
        }

        public string RetornarEventosPodemCausarPerdas()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarEventosPodemCausarPerdas();

        }

        public string RetornarDuracao()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarDuracao();

        }

        public string RetornarTerritorioAfetado()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarTerritorioAfetado();
        }

        /// <summary>
        /// Both values are read from _negocios on each call; the manager keeps no copy, so they
        /// reflect the business object's state at that moment.
        /// </summary>
        public PatentesMarcasFranquias RetornarEntidadeSelecionada()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarEntidadeSelecionada();
        }

        public int RetornarIndiceEntidadeSelecionada()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarIndiceEntidadeSelecionada();
        }

        public IList<Entidades.DetalheDominio> ListarCodigoTipoPatentesMarcasFranquiasDominio()
        {
            using (new GerenciadorBD())
                return _negocios.ListarCodigoTipoPatentesMarcasFranquiasDominio();
        }

        public void IncluirItem()
        {
            using (new GerenciadorBD())
                _negocios.IncluirItem();
        }
        public void SalvarItem()
        {
            using (new GerenciadorBD())
                _negocios.SalvarItem();
        }
        public void ExcluirItem()
        {
            using (new GerenciadorBD())
                _negocios.ExcluirItem();
        }
        /// <summary>
        /// The index is passed unchanged; the manager does not check it against the count returned
        /// by Listar.
        /// </summary>
        public void SelecionarItem(int indice)
        {
            using (new GerenciadorBD())
                _negocios.SelecionarItem(indice);
        }

        public IList<PatentesMarcasFranquias> Listar()
        {
            using (new GerenciadorBD())
                return _negocios.Listar();
        }
        /// <summary>
        /// This Salvar opens no TransactionScope; it runs only inside the GerenciadorBD scope.
        /// </summary>
        public void Salvar()
        {
            using (new GerenciadorBD())
                _negocios.Salvar();
        }

        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
                _negocios.ExportarXml(caminhoArquivo);
        }
        /// <summary>
        /// The params array is forwarded as one array, keeping its elements and their order.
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
            throw new System.Exception("The method or operation is not implemented.");
        }
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
                return _negocios.VerificarErros();
        }

        /// <summary>
        /// Both validation calls return void, so a caller can learn of a failed check only through
        /// an exception or through state left in _negocios.
        /// </summary>
        public void ValidarEntidadeSelecionada()
        {
            using (new GerenciadorBD())
                _negocios.ValidarEntidadeSelecionada();
        }

        public void ValidarAcaoSalvar()
        {
            using (new GerenciadorBD())
                _negocios.ValidarAcaoSalvar();
        }
    }
}
