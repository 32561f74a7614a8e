using System.Collections.Generic;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Negocios.Interfaces
{
    /// <summary>
    /// Business contract for board and fiscal council members. The Atribuir members set fields of
    /// the current entity and the Retornar members read them back.
    /// </summary>
    public interface IAdministradorMembroConselhoFiscalNegocios
    {
        /// <summary>
        /// Atribui tipo OrgaoAdministracao
        /// </summary>
        /// <param name="codTipoOrgaoAdministracao"></param>
        void AtribuirCodTipoOrgaoAdministracao(int codTipoOrgaoAdministracao);
        /// <summary>
        /// Atribui tipo FuncaoExercida
        /// </summary>
        /// <param name="codTipoOrgaoFuncaoExercida"></param>
        void AtribuirCodTipoOrgaoFuncaoExercida(int codTipoOrgaoFuncaoExercida);

        /// <summary>
        /// Atribui CPF da Pessoa
        /// </summary>
        /// <param name="cpf"></param>
        void AtribuirCpf(string cpf);
        /// <summary>
        /// Adds the person identified by the assigned CPF as a member.
        /// </summary>
        void IncluirPessoaFisicaMembro();
        string RetornarDescricaoProfissao();
        /// <summary>
        /// Atribui Data Eleicao
        /// </summary>
        /// <param name="dataEleicao"></param>
        void AtribuirDataEleicao(string dataEleicao);
        /// <summary>
        /// Atribui DataPosse
        /// </summary>
        /// <param name="dataPosse"></param>
        void AtribuirDataPosse(string dataPosse);
        /// <summary>
        /// Atribui Descricao Cargo Funcao Exercida
        /// </summary>
        /// <param name="descricaoCargoFuncaoExercida"></param>
        void AtribuirDescricaoCargoFuncaoExercida(string descricaoCargoFuncaoExercida);
        /// <summary>
        /// Atribui Descricao CV
        /// </summary>
        /// <param name="cv"></param>
        void AtribuirDescricaoCv(string cv);
        /// <summary>
        /// Atribui Outro Cargo Profissao
        /// </summary>
        /// <param name="descricaoOutroCargoFuncaoExercida"></param>
        void AtribuirDescricaoOutroCargoFuncaoExercida(string descricaoOutroCargoFuncaoExercida);
        /// <summary>
        /// Sets the document that Salvar and the listings work against.
        /// </summary>
        void AtribuirDocumento(Documento doc);
        /// <summary>
        /// Atribui Idade
        /// </summary>
        /// <param name="idade"></param>
        void AtribuirIdade(string idade);
        /// <summary>
        /// Atribui Nome
        /// </summary>
        /// <param name="nome"></param>
        void AtribuirNome(string nome);
        /// <summary>
        /// Atribui PrazoMandato
        /// </summary>
        /// <param name="prazoMandato"></param>
        void AtribuirPrazoMandato(string prazoMandato);
        /// <summary>
        /// Atribui Profissao
        /// </summary>
        /// <param name="profissao"></param>
        void AtribuirProfissao(string profissao);
        /// <summary>
        /// Atribui Quem Elegeu O membro
        /// </summary>
        /// <param name="codEleitoPeloControlador"></param>
        void AtribuirCodEleitoPeloControlador(int codEleitoPeloControlador);

        /// <summary>
        /// Takes the edited and the previous entity, like the other Atualizar methods in this
        /// layer.
        /// </summary>
        void Atualizar(AdministradorMembroConselhoFiscal adm, AdministradorMembroConselhoFiscal admAnterior);
        /// <summary>
        /// CarregamentoInicial and HouveAlteracao are flags the form sets and reads around loading
        /// and editing.
        /// </summary>
        bool CarregamentoInicial { get; set; }
        /// <summary>
        /// Returns the tag set the form controls use. SetTags assigns it the other way.
        /// </summary>
        TagsControlesAdministradorMembroConselhoFiscal CarregarTags();
        void CopiarEntidade(AdministradorMembroConselhoFiscal adm);
        void ExportarXml(string caminhoArquivo);
        bool HouveAlteracao { get; set; }
        object ImportarXml(string caminhoArquivo, params object[] parametros);
        /// <summary>
        /// Carregar Lista de Pessoas de acordo com o DocuemntoID passado como parametro
        /// </summary>
        /// <param name="numero"></param>
        System.Collections.Generic.IList<Torvazo.Formularios.Entidades.AdministradorMembroConselhoFiscal> Listar(long numero);
        /// <summary>
        /// Carregar Cargos Ocupado
        /// </summary>
        /// <param name="codTipoOrgao"></param>
        System.Collections.Generic.IList<Torvazo.Formularios.Entidades.DetalheDominio> ListarCargoOcupado(
            int codTipoOrgao);
        /// <summary>
        /// Carregar Quem Elegeu O Membro
        /// </summary>
        System.Collections.Generic.IList<Torvazo.Formularios.Entidades.DetalheDominio> ListarEleitoPeloControlador
            ();
        /// <summary>
        /// Carregar Tipo Orgao Membro
        /// </summary>
        System.Collections.Generic.IList<Torvazo.Formularios.Entidades.DetalheDominio> ListarTipoOrgao();
        /// <summary>
        /// Reads the mandate term as text. The name keeps its own spelling, so callers must use it
        /// exactly.
        /// </summary>
        string RetonarPrazoMandato();
        /// <summary>
        /// Retornar Quem Elegeu O Membro
        /// </summary>
        int RetornarCodEleitoPeloControlador();
        /// <summary>
        /// Retornar Tipo Orgao Membro
        /// </summary>
        int RetornarCodTipoOrgaoAdministracao();
        /// <summary>
        /// Retornar Tipo Orgao Funcao
        /// </summary>
        int RetornarCodTipoOrgaoFuncaoExercida();
        /// <summary>
        /// Retornar Data Eleicao
        /// </summary>
        string RetornarDataEleicao();
        /// <summary>
        /// Retornar Data Eleicao em Data Time
        /// </summary>
        System.DateTime RetornarDataEleicaoDt();
        /// <summary>
        /// Retornar Data Posse
        /// </summary>
        string RetornarDataPosse();
        /// <summary>
        /// Retornar Data Posse em Date Time
        /// </summary>
        System.DateTime RetornarDataPosseDt();
        /// <summary>
        /// Retornar Descricao Cargo Funcao Exercida
        /// </summary>
        string RetornarDescricaoCargoFuncaoExercida();
        /// <summary>
        /// Retornar Descricao CV
        /// </summary>
        string RetornarDescricaoCv();
        /// <summary>
        /// Retornar Descricao Outro Cargo Profisao
        /// </summary>
        string RetornarDescricaoOutroCargoFuncaoExercida();
        /// <summary>
        /// Retonar IDADE
        /// </summary>
        int RetornarIdade();
        /// <summary>
        /// Retornar IDADE STRING
        /// </summary>
        string RetornarIdadeStr();
        /// <summary>
        /// Returns the person linked to the current member.
        /// </summary>
        Torvazo.Formularios.Entidades.Pessoa RetornarPessoaMembro();
        /// <summary>
        /// Overloads save a whole list for a document, a single entity, or the current entity.
        /// </summary>
        void Salvar(System.Collections.Generic.List<Torvazo.Formularios.Entidades.AdministradorMembroConselhoFiscal> lstAdm, long numeroDocumento);
        void Salvar(Torvazo.Formularios.Entidades.AdministradorMembroConselhoFiscal adm);
        void Salvar();
        Torvazo.Formularios.Entidades.AdministradorMembroConselhoFiscal Selecionar(int numero);
        void SetTags(Torvazo.Formularios.Entidades.TagsControlesAdministradorMembroConselhoFiscal tagsControles);
        System.Collections.Generic.IList<Torvazo.Formularios.Entidades.Validador> VerificarErros();
    }
}
