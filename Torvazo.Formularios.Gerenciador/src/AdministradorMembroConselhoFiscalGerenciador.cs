/*
 * Exposes the fiscal-council member business operations as a thin pass-through: the class
 * implements the Negocios interface of the same name and hands each call to one
 * AdministradorMembroConselhoFiscalNegocios object created in the constructor. Most calls run
 * inside a new GerenciadorBD instance that the using block disposes once the delegated call
 * returns or throws, so each operation gets its own scope rather than sharing one across calls.
 * The gerenciador keeps no state of its own. Values set through the Atribuir methods, the two
 * boolean properties and the tags all live in the wrapped Negocios object, so setters and getters
 * only agree when they are called on the same gerenciador instance.
 */
using System;
using System.Collections.Generic;

namespace Torvazo.Formularios.Gerenciador
{
    public class AdministradorMembroConselhoFiscalGerenciador : GerenciadorBase, Negocios.Interfaces.IAdministradorMembroConselhoFiscalNegocios
    {
        /// <summary>
        /// Single business object behind every forwarded member. It is assigned in either
        /// constructor and never reassigned in this class, so all calls on one gerenciador read and
        /// write the same Negocios state.
        /// </summary>
        private Negocios.AdministradorMembroConselhoFiscalNegocios administradorMembroConselhoFiscalNegocios;

        /// <summary>
        /// Builds the Negocios object for the given document inside a GerenciadorBD scope, so
        /// whatever that constructor does with documento runs within the scope; the scope is
        /// disposed before this constructor returns.
        /// </summary>
        public AdministradorMembroConselhoFiscalGerenciador(Entidades.Documento documento )
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios = new Negocios.AdministradorMembroConselhoFiscalNegocios(documento);
            }
        }

        /// <summary>
        /// Builds the Negocios object without a document and, unlike the other constructor, without
        /// opening a GerenciadorBD scope; a document can be passed afterwards through
        /// AtribuirDocumento.
        /// </summary>
        public AdministradorMembroConselhoFiscalGerenciador()
        {
            administradorMembroConselhoFiscalNegocios = new Negocios.AdministradorMembroConselhoFiscalNegocios();
        }

        /// <summary>
        /// Each Atribuir method below wraps one setter of the Negocios object in its own
        /// GerenciadorBD scope. Values pass through unchanged, including the dates, the age and the
        /// term of office, which arrive as strings and are not parsed at this layer.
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
        /// The CPF string is forwarded exactly as received; no formatting or checking happens at
        /// this layer.
        /// </summary>
        public void AtribuirCpf(string cpf)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirCpf(cpf);
            }
        }

        /// <summary>
        /// Takes no arguments, so the only data this layer gives it is the state already built up
        /// in the shared Negocios object by earlier calls.
        /// </summary>
        public void IncluirPessoaFisicaMembro()
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.IncluirPessoaFisicaMembro();
            }
        }

        public void AtribuirDataEleicao(string dataEleicao)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirDataEleicao(dataEleicao);
            }
        }

        public void AtribuirDataPosse(string dataPosse)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirDataPosse(dataPosse);
            }
        }

        public void AtribuirDescricaoCargoFuncaoExercida(string descricaoCargoFuncaoExercida)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirDescricaoCargoFuncaoExercida(descricaoCargoFuncaoExercida);
            }
        }

        public void AtribuirDescricaoCv(string cv)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirDescricaoCv(cv);
            }
        }

        public void AtribuirDescricaoOutroCargoFuncaoExercida(string descricaoOutroCargoFuncaoExercida)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirDescricaoOutroCargoFuncaoExercida(descricaoOutroCargoFuncaoExercida);
            }
        }

        /// <summary>
        /// Passes a document to the Negocios object after construction, the counterpart of the
        /// constructor that takes a Documento.
        /// </summary>
        public void AtribuirDocumento(Entidades.Documento doc)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirDocumento(doc);
            }
        }

        public void AtribuirIdade(string idade)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirIdade(idade);
            }
        }

        public void AtribuirNome(string nome)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirNome(nome);
            }
        }

        public void AtribuirPrazoMandato(string prazoMandato)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirPrazoMandato(prazoMandato);
            }
        }

        public void AtribuirProfissao(string profissao)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.AtribuirProfissao(profissao);
            }
        }

        /// <summary>
        /// Argument order matters: adm and admAnterior are passed to the Negocios Atualizar in the
        /// same positions, so swapping them here would swap them there too.
        /// </summary>
        public void Atualizar(Entidades.AdministradorMembroConselhoFiscal adm, Entidades.AdministradorMembroConselhoFiscal admAnterior)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.Atualizar(adm, admAnterior);
            }
        }

        /// <summary>
        /// Unlike the methods, this property reads and writes the Negocios value directly, without
        /// a GerenciadorBD scope; HouveAlteracao below works the same way.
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
        /// The value is produced inside the using block and the scope is disposed as the return
        /// leaves it, so the caller receives the tags after the scope has closed.
        /// </summary>
        public Entidades.TagsControlesAdministradorMembroConselhoFiscal CarregarTags()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.CarregarTags();
            }
        }

        /// <summary>
        /// Forwards adm within its own scope; this layer neither inspects nor alters the entity.
        /// </summary>
        public void CopiarEntidade(Entidades.AdministradorMembroConselhoFiscal adm)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.CopiarEntidade(adm);
            }
        }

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
        /// Listing takes the document number as a long while Selecionar takes an int, so a caller
        /// holding a long number must narrow it explicitly before selecting a single record.
        /// </summary>
        public IList<Entidades.AdministradorMembroConselhoFiscal> Listar(long numero)
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.Listar(numero);
            }
        }

        /// <summary>
        /// Of the three ListarX lookups that return DetalheDominio lists, this is the only one
        /// taking a parameter, and codTipoOrgao is forwarded unchanged.
        /// </summary>
        public IList<Entidades.DetalheDominio> ListarCargoOcupado(int codTipoOrgao)
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.ListarCargoOcupado(codTipoOrgao);
            }
        }

        public IList<Entidades.DetalheDominio> ListarEleitoPeloControlador()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.ListarEleitoPeloControlador();
            }
        }

        public IList<Entidades.DetalheDominio> ListarTipoOrgao()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.ListarTipoOrgao();
            }
        }

        public string RetonarPrazoMandato()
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

        /// <summary>
        /// The election date, the inauguration date and the age each have two getters, a string
        /// form and a typed form (DateTime for the dates, int for the age). Both forms read the
        /// same Negocios object, each inside its own scope.
        /// </summary>
        public string RetornarDataEleicao()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarDataEleicao();
            }
        }

        public DateTime RetornarDataEleicaoDt()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarDataEleicaoDt();
            }
        }

        public string RetornarDataPosse()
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

        public string RetornarDescricaoCargoFuncaoExercida()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarDescricaoCargoFuncaoExercida();
            }
        }

        public string RetornarDescricaoCv()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarDescricaoCv();
            }
        }

        public string RetornarDescricaoOutroCargoFuncaoExercida()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarDescricaoOutroCargoFuncaoExercida();
            }
        }

        public string RetornarDescricaoProfissao()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarDescricaoProfissao();
            }
        }

        public int RetornarIdade()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarIdade();
            }
        }

        public string RetornarIdadeStr()
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.RetornarIdadeStr();
            }
        }

        public Entidades.Pessoa RetornarPessoaMembro()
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
        /// The TipoPessoa argument is forwarded unchanged and the resulting list is returned as the
        /// Negocios layer built it.
        /// </summary>
        public IList<Entidades.Pessoa> ListarPessoas(Entidades.TipoPessoa tipoPessoa)
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.ListarPessoas(tipoPessoa);
            }
        }

        /// <summary>
        /// Three Salvar overloads are exposed: a list tied to a document number, a single entity,
        /// and a parameterless one that works from the state already held by the Negocios object.
        /// The list is saved in one delegated call under a single scope, not one scope per item.
        /// </summary>
        public void Salvar(List<Entidades.AdministradorMembroConselhoFiscal> lstAdm, long numeroDocumento)
        {
            using (new GerenciadorBD())
            {
                administradorMembroConselhoFiscalNegocios.Salvar(lstAdm, numeroDocumento);
            }
        }

        public void Salvar(Entidades.AdministradorMembroConselhoFiscal adm)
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

        public Entidades.AdministradorMembroConselhoFiscal Selecionar(int numero)
        {
            using (new GerenciadorBD())
            {
                return administradorMembroConselhoFiscalNegocios.Selecionar(numero);
            }
        }

        /// <summary>
        /// Runs without a GerenciadorBD scope, unlike CarregarTags, which reads the tags back
        /// inside one.
        /// </summary>
        public void SetTags(Entidades.TagsControlesAdministradorMembroConselhoFiscal tagsControles)
        {
            administradorMembroConselhoFiscalNegocios.SetTags(tagsControles);
        }

        /// <summary>
        /// The XML and validation overrides call through the NegociosBase view of the object. The
        /// member invoked is therefore the one declared on NegociosBase, or its override, rather
        /// than any same-named member that hides it in AdministradorMembroConselhoFiscalNegocios.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                ((Negocios.NegociosBase)administradorMembroConselhoFiscalNegocios).ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// parametros is passed on as the same array, so the Negocios implementation sees exactly
        /// what the caller supplied, including an empty array when the caller gives no extra
        /// arguments.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return ((Negocios.NegociosBase)administradorMembroConselhoFiscalNegocios).ImportarXml(caminhoArquivo,parametros);
            }
        }

        /// <summary>
        /// Returns whatever object the Negocios import produces, typed only as object, so callers
        /// must cast it to the type they expect.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return ((Negocios.NegociosBase)administradorMembroConselhoFiscalNegocios).ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the Validador list from the Negocios object; this layer neither adds entries nor
        /// filters them.
        /// </summary>
        public override IList<Entidades.Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return ((Negocios.NegociosBase)administradorMembroConselhoFiscalNegocios).VerificarErros();
            }
        }
    }
}
