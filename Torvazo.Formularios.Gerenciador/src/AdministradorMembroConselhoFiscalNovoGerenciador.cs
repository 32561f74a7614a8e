/*
 * Wraps one AdministradorMembroConselhoFiscalNovoNegocios instance so that callers reach it
 * through the GerenciadorBase contract and the IAdministradorMembroConselhoFiscalNegocios
 * interface. Almost every member opens a new GerenciadorBD in a using block, forwards its
 * arguments unchanged to the business object, and disposes the GerenciadorBD before control
 * returns to the caller. The manager keeps no data of its own apart from that business object, so
 * values set through the Atribuir methods can only be read back through the matching Retornar
 * methods of the same manager instance. The manager adds no rule about call order, and does no
 * parsing, validation or exception handling of its own.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Besides the interface members, it overrides the XML import/export and error-check hooks of
    /// GerenciadorBase, which all delegate the same way.
    /// </summary>
    public class AdministradorMembroConselhoFiscalNovoGerenciador : GerenciadorBase, IAdministradorMembroConselhoFiscalNegocios
    {
        /// <summary>
        /// The only field. It is assigned once by whichever constructor runs and never replaced
        /// afterwards, so every call on this manager reaches the same business instance and its
        /// accumulated state.
        /// </summary>
        AdministradorMembroConselhoFiscalNovoNegocios administradorMembroConselhoFiscalNegocios;

        #region Construtores

        /// <summary>
        /// Builds the business object bound to the given document.
        /// </summary>
        public AdministradorMembroConselhoFiscalNovoGerenciador(Documento documento)
        {
            // Unlike the parameterless overload, the business object is constructed inside a
            // GerenciadorBD scope, which is disposed as soon as construction ends, so the manager
            // does not hold a scope for its lifetime.
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios = new AdministradorMembroConselhoFiscalNovoNegocios(documento);
            }
        }

        /// <summary>
        /// Creates the business object without a document and without a GerenciadorBD scope; a
        /// document can be supplied afterwards through AtribuirDocumento.
        /// </summary>
        public AdministradorMembroConselhoFiscalNovoGerenciador()
        {
            administradorMembroConselhoFiscalNegocios = new AdministradorMembroConselhoFiscalNovoNegocios();
        }

        #endregion Construtores

        #region Métodos

        /// <summary>
        /// All Atribuir setters follow this shape: open a scope, hand the value over untouched,
        /// dispose the scope, even if the call throws, because using always disposes.
        /// </summary>
        public void AtribuirCodEleitoPeloControlador(int codEleitoPeloControlador)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirCodEleitoPeloControlador(codEleitoPeloControlador);
            }
        }

        public void AtribuirCodTipoOrgaoAdministracao(int codTipoOrgaoAdministracao)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirCodTipoOrgaoAdministracao(codTipoOrgaoAdministracao);
            }
        }

        public void AtribuirCodTipoOrgaoFuncaoExercida(int codTipoOrgaoFuncaoExercida)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirCodTipoOrgaoFuncaoExercida(codTipoOrgaoFuncaoExercida);
            }
        }

        /// <summary>
        /// Text values such as the CPF arrive as raw strings, and the manager neither trims nor
        /// checks them, so null or badly formed input reaches the business object as is.
        /// </summary>
        public void AtribuirCpf(String cpf)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirCpf(cpf);
            }
        }

        /// <summary>
        /// Takes no arguments, so it works from whatever the business object already holds; the
        /// earlier Atribuir calls on this same manager are what feed it.
        /// </summary>
        public void IncluirPessoaFisicaMembro()
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.IncluirPessoaFisicaMembro();
            }
        }

        public void AtribuirDataEleicao(String dataEleicao)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirDataEleicao(dataEleicao);
            }
        }

        public void AtribuirDataPosse(String dataPosse)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirDataPosse(dataPosse);
            }
        }

        public void AtribuirDescricaoCargoFuncaoExercida(String descricaoCargoFuncaoExercida)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirDescricaoCargoFuncaoExercida(descricaoCargoFuncaoExercida);
            }
        }

        public void AtribuirDescricaoCv(String cv)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirDescricaoCv(cv);
            }
        }

        public void AtribuirDescricaoOutroCargoFuncaoExercida(String descricaoOutroCargoFuncaoExercida)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirDescricaoOutroCargoFuncaoExercida(descricaoOutroCargoFuncaoExercida);
            }
        }

        /// <summary>
        /// Replaces the document on the existing business object instead of creating a new one, so
        /// flags and values already set on it carry over.
        /// </summary>
        public void AtribuirDocumento(Documento doc)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirDocumento(doc);
            }
        }

        public void AtribuirIdade(String idade)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirIdade(idade);
            }
        }

        public void AtribuirNome(String nome)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirNome(nome);
            }
        }

        public void AtribuirPrazoMandato(String prazoMandato)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirPrazoMandato(prazoMandato);
            }
        }

        public void AtribuirProfissao(String profissao)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirProfissao(profissao);
            }
        }

        /// <summary>
        /// Passes both the new and the previous entity; the manager keeps no copy of either.
        /// </summary>
        public void Atualizar(AdministradorMembroConselhoFiscal adm, AdministradorMembroConselhoFiscal admAnterior)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.Atualizar(adm, admAnterior);
            }
        }

        /// <summary>
        /// Plain pass-through property with no GerenciadorBD scope, so reading or setting it never
        /// opens one.
        /// </summary>
        public bool CarregamentoInicial
        {
            get
            {
                return administradorMembroConselhoFiscalNegocios.CarregamentoInicial;
            }
            set
            {
                administradorMembroConselhoFiscalNegocios.CarregamentoInicial = value;
            }
        }

        /// <summary>
        /// Tags are loaded inside a scope, while SetTags below pushes them back without one; the
        /// object returned here is exactly what the business layer produced.
        /// </summary>
        public TagsControlesAdministradorMembroConselhoFiscal CarregarTags()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.CarregarTags();
            }
        }

        public void CopiarEntidade(AdministradorMembroConselhoFiscal adm)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.CopiarEntidade(adm);
            }
        }

        /// <summary>
        /// Same forwarding as CopiarEntidade, but reaches a separate business method.
        /// </summary>
        public void CopiarEntidade2018(AdministradorMembroConselhoFiscal adm)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.CopiarEntidade2018(adm);
            }
        }

        /// <summary>
        /// Like CarregamentoInicial, this change flag is stored only on the business object and is
        /// read or written without opening a scope.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                return administradorMembroConselhoFiscalNegocios.HouveAlteracao;
            }
            set
            {
                administradorMembroConselhoFiscalNegocios.HouveAlteracao = value;
            }
        }

        /// <summary>
        /// The list is obtained inside the scope and returned after Dispose has run; for example,
        /// Listar(5) opens a scope, forwards 5, and hands back the business layer's list once the
        /// scope is closed.
        /// </summary>
        public IList<AdministradorMembroConselhoFiscal> Listar(long numero)
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.Listar(numero);
            }
        }

        public IList<DetalheDominio> ListarCargoOcupado(int codTipoOrgao)
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.ListarCargoOcupado(codTipoOrgao);
            }
        }

        public IList<DetalheDominio> ListarEleitoPeloControlador()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.ListarEleitoPeloControlador();
            }
        }

        public IList<DetalheDominio> ListarTipoOrgao()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.ListarTipoOrgao();
            }
        }

        /// <summary>
        /// Unlike the other Listar methods, which return IList, this one returns a concrete
        /// List&lt;DetalheDominio&gt;, matching the business method's return type.
        /// </summary>
        public List<DetalheDominio> ListarTipoCondenacao()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.ListarTipoCondenacao();

            }
        }

        /// <summary>
        /// The name is kept as spelled because it matches the business method it calls.
        /// </summary>
        public String RetonarPrazoMandato()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetonarPrazoMandato();
            }
        }

        public int RetornarCodEleitoPeloControlador()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarCodEleitoPeloControlador();
            }
        }

        public int RetornarCodTipoOrgaoAdministracao()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarCodTipoOrgaoAdministracao();
            }
        }

        public int RetornarCodTipoOrgaoFuncaoExercida()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarCodTipoOrgaoFuncaoExercida();
            }
        }

        public String RetornarDataEleicao()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarDataEleicao();
            }
        }

        /// <summary>
        /// Dates are set as strings but can be read either as text or as DateTime; any conversion
        /// between the two, and its behaviour on empty or malformed text, lives in the business
        /// object.
        /// </summary>
        public DateTime RetornarDataEleicaoDt()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarDataEleicaoDt();
            }
        }

        public String RetornarDataPosse()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarDataPosse();
            }
        }

        public DateTime RetornarDataPosseDt()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarDataPosseDt();
            }
        }

        public String RetornarDescricaoCargoFuncaoExercida()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarDescricaoCargoFuncaoExercida();
            }
        }

        public String RetornarDescricaoCv()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarDescricaoCv();
            }
        }

        public String RetornarDescricaoOutroCargoFuncaoExercida()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarDescricaoOutroCargoFuncaoExercida();
            }
        }

        public String RetornarDescricaoProfissao()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarDescricaoProfissao();
            }
        }

        /// <summary>
        /// Age is also stored from a string; this accessor returns it as an int, and
        /// RetornarIdadeStr returns it as text.
        /// </summary>
        public int RetornarIdade()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarIdade();
            }
        }

        public String RetornarIdadeStr()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarIdadeStr();
            }
        }

        /// <summary>
        /// Returns the member's Pessoa as held by the business object; LimparPessoaMembro below
        /// clears it through the same instance.
        /// </summary>
        public Pessoa RetornarPessoaMembro()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarPessoaMembro();
            }
        }

        public void LimparPessoaMembro()
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.LimparPessoaMembro();
            }
        }

        /// <summary>
        /// The TipoPessoa argument is forwarded untouched, so filtering by person type is decided
        /// entirely by the business layer.
        /// </summary>
        public IList<Pessoa> ListarPessoas(TipoPessoa tipoPessoa)
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.ListarPessoas(tipoPessoa);
            }
        }

        /// <summary>
        /// Three Salvar overloads exist: a list saved under a document number, a single entity, and
        /// a no-argument form that saves from the business object's own state.
        /// </summary>
        public void Salvar(List<AdministradorMembroConselhoFiscal> lstAdm, long numeroDocumento)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.Salvar(lstAdm, numeroDocumento);
            }
        }

        public void Salvar(AdministradorMembroConselhoFiscal adm)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.Salvar(adm);

            }
        }

        public void Salvar()
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.Salvar();
            }
        }

        /// <summary>
        /// Takes an int, whereas Listar and the list overload of Salvar take a long document
        /// number, so a long value needs an explicit cast before it can be passed here.
        /// </summary>
        public AdministradorMembroConselhoFiscal Selecionar(int numero)
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.Selecionar(numero);
            }
        }

        /// <summary>
        /// The only method other than the properties and the parameterless constructor that calls
        /// the business object without a GerenciadorBD scope.
        /// </summary>
        public void SetTags(TagsControlesAdministradorMembroConselhoFiscal tagsControles)
        {
            administradorMembroConselhoFiscalNegocios.SetTags(tagsControles);
        }

        /// <summary>
        /// Override of the GerenciadorBase export hook; the file path goes to the business object
        /// without any check.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// The params array is forwarded as a single array, so the business method receives the
        /// same elements, in the same order, that the caller passed.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// Returns whatever object the business layer produces for the import, typed only as
        /// object, so callers must cast it themselves.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.ImportarXmlQuadro(caminhoArquivo,numeroSequencialDocto);
            }
        }

        /// <summary>
        /// This override calls no business method and opens no scope; each call throws a general
        /// Exception at once.
        /// </summary>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The list of Validador results is built inside a scope and returned unchanged.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.VerificarErros();
            }
        }

        #endregion Métodos

        #region Propriedades

        #endregion Propriedades

        #region IAdministradorMembroConselhoFiscalNegocios Members

        /// <summary>
        /// Start of the members listed under the interface region; they keep the same forwarding
        /// pattern as the rest of the class.
        /// </summary>
        public void AtribuirDataNascimento(string dataNascimento)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirDataNascimento(dataNascimento);
            }
        }

        public string RetornarDataNascimento()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarDataNascimento();
            }
        }

        /// <summary>
        /// The mandate count goes in as a string and comes out of RetornarNumeroMandatos as an int,
        /// converted by the business object.
        /// </summary>
        public void AtribuirNumeroMandatos(string numeroMandatos)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirNumeroMandatos(numeroMandatos);
            }
        }

        public int RetornarNumeroMandatos()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarNumeroMandatos();
            }
        }

        /// <summary>
        /// The meeting participation percentage is set as text and read back as a decimal through
        /// RetornarPercentualPartReunioes.
        /// </summary>
        public void AtribuirPercentualPartReunioes(string percentualParticipacaoReunioes)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirPercentualPartReunioes(percentualParticipacaoReunioes);
            }
        }

        public decimal RetornarPercentualPartReunioes()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarPercentualPartReunioes();
            }
        }

        public DateTime RetornarDataNascimentoDt()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarDataNascimentoDt();
            }
        }

        /// <summary>
        /// Returns the business object's List&lt;Condenacao&gt; without copying it here.
        /// </summary>
        public List<Condenacao> RetornarCondenacao()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarCondenacao();
            }
        }

        /// <summary>
        /// Adds or sets a single conviction from a description, an option code and a type
        /// description; AtribuirListaCondenacao below replaces them with a whole list instead.
        /// </summary>
        public void AtribuirCondenacao(string descricao, int opcCondenacao, string descTipoCondenacao)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirCondenacao(descricao, opcCondenacao, descTipoCondenacao);
            }
        }

        #endregion

        /// <summary>
        /// Declared outside the interface region, so it may be reachable only through the concrete
        /// manager type.
        /// </summary>
        public void AtribuirListaCondenacao(List<Condenacao> _lstCondenacoes)
        {
            using (new GerenciadorBD())
            {
                // The business method takes an extra boolean, and this manager always passes
                // false, so callers of this class cannot pass true.
                administradorMembroConselhoFiscalNegocios.AtribuirListaCondenacao(_lstCondenacoes, false);
            }
        }
    }
}
