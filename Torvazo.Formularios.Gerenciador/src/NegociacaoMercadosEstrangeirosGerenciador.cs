/*
 * Edits the foreign market trading entries of one Documento through
 * NegociacaoMercadosEstrangeirosNegocios. Every method call runs in its own GerenciadorBD scope,
 * but the HouveAlteracao property does not. Callers pick a row with AtribuirLinhaSelecionada, set
 * fields with the Atribuir methods, and add or remove entries with IncluirItem and ExcluirItem;
 * Salvar then persists through the business object. Dates and the percentage arrive as strings and
 * option flags as bools, so parsing and range checks happen in _negocios.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Fachada sobre NegociacaoMercadosEstrangeirosNegocios.
    /// </summary>
    public class NegociacaoMercadosEstrangeirosGerenciador : GerenciadorBase
    {
        /// <summary>
        /// Assigned only in the constructor, so the selected row and the pending edits live in this
        /// business object.
        /// </summary>
        private NegociacaoMercadosEstrangeirosNegocios _negocios;

        /// <summary>
        /// The whole Documento is passed on and is not read here. A null argument therefore goes to
        /// the business object instead of failing at this level.
        /// </summary>
        public NegociacaoMercadosEstrangeirosGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
                _negocios = new NegociacaoMercadosEstrangeirosNegocios(documento);
        }

        /// <summary>
        /// Each bool option has a separate AtribuirDescricao method for its text, and both are
        /// forwarded unchanged.
        /// </summary>
        public void AtribuirBancoDepositario(bool codigoOpcao)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirBancoDepositario(codigoOpcao);
        }

        public void AtribuirCertificados(bool codigoOpcao)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirCertificados(codigoOpcao);
        }

        public void AtribuirCodigoPais(int codigoPais)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirCodigoPais(codigoPais);
        }

        /// <summary>
        /// Dates come in as strings and are not parsed here, so format and culture handling belong
        /// to _negocios.
        /// </summary>
        public void AtribuirDataEmissao(string dataEmissao)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirDataEmissao(dataEmissao);
        }

        public void AtribuirDataListagem(string dataListagem)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirDataListagem(dataListagem);
        }

        public void AtribuirDescricaoBancoDepositario(string descricao)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirDescricaoBancoDepositario(descricao);
        }

        public void AtribuirDescricaoCertificados(string descricao)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirDescricaoCertificados(descricao);
        }

        public void AtribuirDescricaoInstituicaoCustodiante(string descricao)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirDescricaoInstituicaoCustodiante(descricao);
        }

        public void AtribuirDescricaoSegmento(string descricao)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirDescricaoSegmento(descricao);
        }

        public void AtribuirEntidadeAdm(string descricao)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirEntidadeAdm(descricao);
        }

        public void AtribuirIdentificadorValorMobiliario(string identificadorValorMobiliario)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirIdentificadorValorMobiliario(identificadorValorMobiliario);
        }

        public void AtribuirInstituicaoCustodiante(bool codigoOpcao)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirInstituicaoCustodiante(codigoOpcao);
        }

        /// <summary>
        /// The row index goes to _negocios unchecked, and out-of-range handling is decided there.
        /// </summary>
        public void AtribuirLinhaSelecionada(int linhaSelecionada)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirLinhaSelecionada(linhaSelecionada);
        }

        public void AtribuirMercado(string descricao)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirMercado(descricao);
        }

        public void AtribuirPais(string pais)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirPais(pais);
        }

        /// <summary>
        /// Percentual is a string, not a number, so no rounding or range check happens at this
        /// level.
        /// </summary>
        public void AtribuirPercentual(string percentual)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirPercentual(percentual);
        }

        public void AtribuirSegmento(bool codigoOpcao)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirSegmento(codigoOpcao);
        }

        public void AtribuirValorMobiliario(string descricao)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirValorMobiliario(descricao);
        }

        public void ExcluirItem()
        {
            using (new GerenciadorBD())
                _negocios.ExcluirItem();
        }

        /// <summary>
        /// Read and written with no GerenciadorBD scope, and the flag lives on _negocios.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _negocios.HouveAlteracao; }
            set { _negocios.HouveAlteracao = value; }
        }

        public void IncluirItem()
        {
            using (new GerenciadorBD())
                _negocios.IncluirItem();
        }

        /// <summary>
        /// Takes the document number as an argument even though the constructor already received
        /// the Documento. The number is forwarded as given, and nothing here checks it against that
        /// Documento.
        /// </summary>
        public List<NegociacaoMercadosEstrangeiros> Listar(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
                return _negocios.Listar(numeroSequencialDocumento);
        }

        public NegociacaoMercadosEstrangeiros RetornarEntidade()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarEntidade();
        }

        /// <summary>
        /// RetornarEntidade and RetornarEntidadePreenchida are separate calls into _negocios, and
        /// this class alters neither result.
        /// </summary>
        public NegociacaoMercadosEstrangeiros RetornarEntidadePreenchida()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarEntidadePreenchida();
        }

        public string RetornarIdentificadorValorMobiliario()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarIdentificadorValorMobiliario();
        }

        /// <summary>
        /// No TransactionScope is opened here, so the save runs inside the GerenciadorBD scope
        /// only.
        /// </summary>
        public void Salvar()
        {
            using (new GerenciadorBD())
                _negocios.Salvar();
        }

        /// <summary>
        /// Overrides GerenciadorBase, so callers holding the base type reach this form's export.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
                _negocios.ExportarXml(caminhoArquivo);
        }

        /// <summary>
        /// parametros is forwarded as the same array rather than being wrapped again.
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
        /// Returns the Validador list built by _negocios with nothing added or removed.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
                return _negocios.VerificarErros();
        }
    }
}
