/*
 * Lets a caller edit a list of treasury securities movements for one document through
 * MovimentacaoValoresMobiliariosMantidosTesouraria2016Negocios, which holds the list and a
 * position in it. AdicionarLista, AtribuirIndiceLista, Excluir, Salvar and the Listar and Retornar
 * methods each run inside their own GerenciadorBD scope. The many properties read and write fields
 * on _negocios directly, with no scope. AtribuirIndiceLista and RetornarIndice set and read the
 * position, and Excluir takes an index of its own.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Fachada sobre MovimentacaoValoresMobiliariosMantidosTesouraria2016Negocios.
    /// </summary>
    public class MovimentacaoValoresMobiliariosMantidosTesouraria2016Gerenciador : GerenciadorBase
    {
        /// <summary>
        /// Set once by a constructor, so the list, the index and the field values all live in this
        /// business object.
        /// </summary>
        private MovimentacaoValoresMobiliariosMantidosTesouraria2016Negocios _negocios;

        public MovimentacaoValoresMobiliariosMantidosTesouraria2016Gerenciador(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
                _negocios = new MovimentacaoValoresMobiliariosMantidosTesouraria2016Negocios(numeroSequencialDocumento);
        }

        /// <summary>
        /// Only NumeroSequencialDocumento is read from documento, and it is dereferenced inside the
        /// scope. A null argument throws there, and the scope is still disposed.
        /// </summary>
        public MovimentacaoValoresMobiliariosMantidosTesouraria2016Gerenciador(Documento documento)
        {
            using (new GerenciadorBD())
                _negocios = new MovimentacaoValoresMobiliariosMantidosTesouraria2016Negocios(documento.NumeroSequencialDocumento);
        }

        /// <summary>
        /// Takes no arguments, so whatever it works on is the state already held by _negocios.
        /// </summary>
        public void AdicionarLista()
        {
            using (new GerenciadorBD())
                _negocios.AdicionarLista();
        }

        /// <summary>
        /// The index is forwarded without a range check at this level.
        /// </summary>
        public void AtribuirIndiceLista(int indice)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirIndiceLista(indice);
        }

        /// <summary>
        /// This property and those below forward to _negocios with no GerenciadorBD scope, unlike
        /// the methods of this class.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _negocios.CarregamentoInicial; }
            set { _negocios.CarregamentoInicial = value; }
        }

        public int CodigoClasseAcaoPreferencial
        {
            get { return _negocios.CodigoClasseAcaoPreferencial; }
            set { _negocios.CodigoClasseAcaoPreferencial = value; }
        }

        public int CodigoEspecieAcao
        {
            get { return _negocios.CodigoEspecieAcao; }
            set { _negocios.CodigoEspecieAcao = value; }
        }

        public int CodigoFatorCotacao
        {
            get { return _negocios.CodigoFatorCotacao; }
            set { _negocios.CodigoFatorCotacao = value; }
        }

        public int CodigoValorMobiliario
        {
            get { return _negocios.CodigoValorMobiliario; }
            set { _negocios.CodigoValorMobiliario = value; }
        }

        public string DescricaoValorMobiliario
        {
            get { return _negocios.DescricaoValorMobiliario; }
            set { _negocios.DescricaoValorMobiliario = value; }
        }

        public void Excluir(int indice)
        {
            using (new GerenciadorBD())
                _negocios.Excluir(indice);
        }

        /// <summary>
        /// Carries an ExercicioSocial entity rather than a code, and ListarExercicioSocial returns
        /// entities of the same type.
        /// </summary>
        public ExercicioSocial ExercicioSocial
        {
            get { return _negocios.ExercicioSocial; }
            set { _negocios.ExercicioSocial = value; }
        }

        /// <summary>
        /// Settable here, unlike in some other managers, so a caller can clear or raise the change
        /// flag; the value is stored on _negocios.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _negocios.HouveAlteracao; }
            set { _negocios.HouveAlteracao = value; }
        }

        /// <summary>
        /// Each Listar method returns the List reference from _negocios as is, with no copy at this
        /// level.
        /// </summary>
        public List<DetalheDominio> ListaFatorCotacao()
        {
            using (new GerenciadorBD())
                return _negocios.ListaFatorCotacao();
        }

        public List<DetalheDominio> ListarClasseAcaoPreferencial()
        {
            using (new GerenciadorBD())
                return _negocios.ListarClasseAcaoPreferencial();
        }

        public List<DetalheDominio> ListarEspecieAcao()
        {
            using (new GerenciadorBD())
                return _negocios.ListarEspecieAcao();
        }

        public List<ExercicioSocial> ListarExercicioSocial()
        {
            using (new GerenciadorBD())
                return _negocios.ListarExercicioSocial();
        }

        public List<MovimentacaoValoresMobiliariosMantidosTesouraria2016> ListarMovimentacaoValoresMobiliarios()
        {
            using (new GerenciadorBD())
                return _negocios.ListarMovimentacaoValoresMobiliarios();
        }

        public List<DetalheDominio> ListarValorMobiliario()
        {
            using (new GerenciadorBD())
                return _negocios.ListarValorMobiliario();
        }

        public decimal PercentualvaloresMobiliarios
        {
            get { return _negocios.PercentualvaloresMobiliarios; }
            set { _negocios.PercentualvaloresMobiliarios = value; }
        }

        public long QuantidadeFisicaAlienacao
        {
            get { return _negocios.QuantidadeFisicaAlienacao; }
            set { _negocios.QuantidadeFisicaAlienacao = value; }
        }

        public long QuantidadeFisicaAquisicao
        {
            get { return _negocios.QuantidadeFisicaAquisicao; }
            set { _negocios.QuantidadeFisicaAquisicao = value; }
        }

        public long QuantidadeFisicaCancelamento
        {
            get { return _negocios.QuantidadeFisicaCancelamento; }
            set { _negocios.QuantidadeFisicaCancelamento = value; }
        }

        /// <summary>
        /// The final balance can be reached both through this property and through
        /// RetornarSaldoFinalQuantidade. Both forward to _negocios unchanged: the property with no
        /// scope and the method inside a GerenciadorBD scope.
        /// </summary>
        public long QuantidadeFisicaSaldoFinal
        {
            get { return _negocios.QuantidadeFisicaSaldoFinal; }
            set { _negocios.QuantidadeFisicaSaldoFinal = value; }
        }

        public long QuantidadeFisicaSaldoInicial
        {
            get { return _negocios.QuantidadeFisicaSaldoInicial; }
            set { _negocios.QuantidadeFisicaSaldoInicial = value; }
        }

        public int RetornarCodigoEspecieAcao()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarCodigoEspecieAcao();
        }

        public int RetornarCodigoValorMobiliario()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarCodigoValorMobiliario();
        }

        public int RetornarIndice()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarIndice();
        }

        public long RetornarSaldoFinalQuantidade()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarSaldoFinalQuantidade();
        }

        /// <summary>
        /// Saves through _negocios with no TransactionScope at this level.
        /// </summary>
        public void Salvar()
        {
            using (new GerenciadorBD())
                _negocios.Salvar();
        }

        public decimal ValorPrecoMedioAlienacao
        {
            get { return _negocios.ValorPrecoMedioAlienacao; }
            set { _negocios.ValorPrecoMedioAlienacao = value; }
        }

        public decimal ValorPrecoMedioAquisicao
        {
            get { return _negocios.ValorPrecoMedioAquisicao; }
            set { _negocios.ValorPrecoMedioAquisicao = value; }
        }

        /// <summary>
        /// Overrides GerenciadorBase, and like the other XML members it is forwarded inside a
        /// GerenciadorBD scope.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
                _negocios.ExportarXml(caminhoArquivo);
        }

        /// <summary>
        /// parametros is forwarded as the same array, keeping the caller's order.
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
        /// Returns the Validador list from _negocios unchanged.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
                return _negocios.VerificarErros();
        }
    }
}
