/*
 * Exposes the company register held by CompanhiaAbertaNegocios. The business object is built
 * either with no arguments or from a numeroSequencialRegistroNorrovio, and each method call runs
 * inside a GerenciadorBD scope created and disposed around that one call. Callers set fields
 * through the Atribuir methods and read them back through the Retornar methods. They get domain
 * code lists as DetalheDominio through the Listar methods and persist with Salvar, whose int
 * result is passed back unchanged. Other records are reached by number or code through
 * SelecionarCompanhia and ExcluirCompanhia. CarregamentoInicial and HouveAlteracao are read
 * straight from the business object with no scope.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Fachada sobre CompanhiaAbertaNegocios, o cadastro de companhias.
    /// </summary>
    public class CompanhiaAbertaGerenciador : GerenciadorBase
    {
        /// <summary>
        /// Assigned once, in whichever constructor runs, so all state about the company being
        /// edited lives in this business object.
        /// </summary>
        private CompanhiaAbertaNegocios _negocios;

        /// <summary>
        /// The parameterless form gives CompanhiaAbertaNegocios no registry number; the overload
        /// below passes one in.
        /// </summary>
        public CompanhiaAbertaGerenciador()
        {
            using (new GerenciadorBD())
                _negocios = new CompanhiaAbertaNegocios();
        }

        /// <summary>
        /// The number is handed to CompanhiaAbertaNegocios at construction, before any other call
        /// on this instance can run.
        /// </summary>
        public CompanhiaAbertaGerenciador(int numeroSequencialRegistroNorrovio)
        {
            using (new GerenciadorBD())
                _negocios = new CompanhiaAbertaNegocios(numeroSequencialRegistroNorrovio);
        }

        /// <summary>
        /// The Atribuir methods that take an int pass domain codes straight through, so a code
        /// absent from the matching Listar result is not rejected at this level.
        /// </summary>
        public void AtribuirCategoriaEmissor(int categoriaEmissor)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirCategoriaEmissor(categoriaEmissor);
        }

        /// <summary>
        /// The CNPJ string is forwarded with no formatting or check-digit validation here, so
        /// whether punctuation is accepted depends on _negocios.
        /// </summary>
        public void AtribuirCnpj(string cnpj)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirCnpj(cnpj);
        }

        public void AtribuirCodigoNorrovio(string codigoNorrovio)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirCodigoNorrovio(codigoNorrovio);
        }

        public void AtribuirCodigoTipoParticipante(int codigoTipoParticipante)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirCodigoTipoParticipante(codigoTipoParticipante);
        }

        /// <summary>
        /// Passes a whole CompanhiaAberta entity in one call, whereas the other Atribuir methods
        /// pass one field each. The reference is forwarded with no copy made at this level.
        /// </summary>
        public void AtribuirEntidadeCompanhiaAberta(CompanhiaAberta companhiaAberta)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirEntidadeCompanhiaAberta(companhiaAberta);
        }

        public void AtribuirEspecieControleAcionario(int codigoEspecieControleAcionario)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirEspecieControleAcionario(codigoEspecieControleAcionario);
        }

        public void AtribuirRazaoSocial(string razaoSocial)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirRazaoSocial(razaoSocial);
        }

        public void AtribuirSetorAtividadeEmpresa(int codigoSetorAtividadeEmpresa)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirSetorAtividadeEmpresa(codigoSetorAtividadeEmpresa);
        }

        public void AtribuirSituacaoCompanhiaAberta(int situacaoCompanhiaAberta)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirSituacaoCompanhiaAberta(situacaoCompanhiaAberta);
        }

        public void AtribuirSituacaoRegistroNorrovio(int situacaoRegistroNorrovio)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirSituacaoRegistroNorrovio(situacaoRegistroNorrovio);
        }

        public void AtribuirTipoEmpresa(int tipoEmpresa)
        {
            using (new GerenciadorBD())
                _negocios.AtribuirTipoEmpresa(tipoEmpresa);
        }

        /// <summary>
        /// Passes straight to _negocios with no GerenciadorBD scope, so a value set here stays on
        /// the business object for later calls.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _negocios.CarregamentoInicial; }
            set { _negocios.CarregamentoInicial = value; }
        }

        /// <summary>
        /// The registry number is explicit, so it need not match the one given to the constructor.
        /// </summary>
        public void ExcluirCompanhia(int numeroSequencialRegistroNorrovio)
        {
            using (new GerenciadorBD())
                _negocios.ExcluirCompanhia(numeroSequencialRegistroNorrovio);
        }

        public bool HouveAlteracao
        {
            get { return _negocios.HouveAlteracao; }
        }

        public IList<DetalheDominio> ListarAtividade()
        {
            using (new GerenciadorBD())
                return _negocios.ListarAtividade();
        }

        public IList<DetalheDominio> ListarCategoriaEmissor()
        {
            using (new GerenciadorBD())
                return _negocios.ListarCategoriaEmissor();
        }

        public IList<DetalheDominio> ListarNatureza()
        {
            using (new GerenciadorBD())
                return _negocios.ListarNatureza();
        }

        public IList<DetalheDominio> ListarSituacaoCompanhiaAberta()
        {
            using (new GerenciadorBD())
                return _negocios.ListarSituacaoCompanhiaAberta();
        }

        public IList<DetalheDominio> ListarSituacaoRegistroNorrovio()
        {
            using (new GerenciadorBD())
                return _negocios.ListarSituacaoRegistroNorrovio();
        }

        public IList<DetalheDominio> ListarTipoEmpresa()
        {
            using (new GerenciadorBD())
                return _negocios.ListarTipoEmpresa();
        }

        public IList<DetalheDominio> ListarTiposParticipante()
        {
            using (new GerenciadorBD())
                return _negocios.ListarTiposParticipante();
        }

        /// <summary>
        /// Each Retornar method opens its own GerenciadorBD scope, so reading many fields creates
        /// one scope per field, one after another.
        /// </summary>
        public int RetornarCategoriaEmissor()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarCategoriaEmissor();
        }

        public string RetornarCnpj()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarCnpj();
        }

        public string RetornarCodigoNorrovio()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarCodigoNorrovio();
        }

        public int RetornarEspecieControleAcionario()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarEspecieControleAcionario();
        }

        /// <summary>
        /// Returns the registry number as an int, the same type taken by the constructor,
        /// ExcluirCompanhia and one SelecionarCompanhia overload.
        /// </summary>
        public int RetornarNumeroSequencialRegistroNORROVIO()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarNumeroSequencialRegistroNORROVIO();
        }

        public string RetornarRazaoSocial()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarRazaoSocial();
        }

        public int RetornarSetorAtividadeEmpresa()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarSetorAtividadeEmpresa();
        }

        public int RetornarSituacaoCompanhiaAberta()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarSituacaoCompanhiaAberta();
        }

        public int RetornarSituacaoRegistroNorrovio()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarSituacaoRegistroNorrovio();
        }

        public int RetornarTipoEmpresa()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarTipoEmpresa();
        }

        public int RetornarTipoParticipante()
        {
            using (new GerenciadorBD())
                return _negocios.RetornarTipoParticipante();
        }

        /// <summary>
        /// The int result comes from _negocios unchanged. No TransactionScope is opened here,
        /// unlike Salvar in ComposicaoCapitalSocialDemonstracaoFinanceiraGerenciador.
        /// </summary>
        public int Salvar()
        {
            using (new GerenciadorBD())
                return _negocios.Salvar();
        }

        /// <summary>
        /// Looks a company up by participant type code plus NORROVIO code, while the overload below
        /// uses the sequential registry number instead. Both return the entity that _negocios
        /// produces, and whether that lookup also changes the company held there is decided by
        /// _negocios.
        /// </summary>
        public CompanhiaAberta SelecionarCompanhia(int codigoTipoParticipante, string codigoNorrovio)
        {
            using (new GerenciadorBD())
                return _negocios.SelecionarCompanhia(codigoTipoParticipante, codigoNorrovio);
        }

        public CompanhiaAberta SelecionarCompanhia(int numeroSequencialRegistroNorrovio)
        {
            using (new GerenciadorBD())
                return _negocios.SelecionarCompanhia(numeroSequencialRegistroNorrovio);
        }

        /// <summary>
        /// Gera o código NORROVIO da companhia nova (o negócio chama este passo MontarNovoCodigoNorrovio).
        /// </summary>
        public void CalcularNovoRegistroNorrovio()
        {
            using (new GerenciadorBD())
                _negocios.MontarNovoCodigoNorrovio();
        }

        /// <summary>
        /// The four XML members override GerenciadorBase, so code holding a GerenciadorBase
        /// reference reaches CompanhiaAbertaNegocios through them.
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
        /// Errors come back as Validador objects built by _negocios, and this method adds or
        /// removes none.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
                return _negocios.VerificarErros();
        }
    }
}
