/*
 * Declares the business contract for a committee-member form. Setters take screen values, mostly
 * as strings, and getters hand them back either as text or as Int32 and DateTime. Other members
 * move an edited MembroComite in and out of a member list, persist it, and report validation
 * errors. Domain lookups feed the cargo and committee choices, and HouveAlteracao and
 * CarregamentoInicial are flags shared with the caller.
 */
using System;
using System.Collections;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Negocios.Interfaces
{
    public interface IMembroComiteNegocios:IXml
    {
        #region Atributos
        
        void AtribuirNome(String nome);

        void AtribuirTipoCargo(Int32 tipoCargo);

        void AtribuirDescricaoOutroCargoOcupado(String descricaoCargo);
        
        void AtribuirCpf(String cpf);

        /// <summary>
        /// Age arrives as text. RetornarIdade returns it as an Int32 and RetornarIdadeStr as a
        /// string, so callers choose either view.
        /// </summary>
        void AtribuirIdade(String idade);

        void AtribuirProfissao(String profissao);
        
        void AtribuirPrazoMandato(String prazoMandato);

        void AtribuirDataPosse(String dataPosse);

        void AtribuirDataEleicao(String dataEleicao);

        void AtribuirTipoComite(Int32 tipoComite);

        void AtribuirDescricaoOutroComite(String descricaoOutroComite);

        void AtribuirDescricaoOutroCargoFuncaoExercidaNoEmissor(String descricaoOutroCargo);

        void AtribuirDocumento(Documento doc);

        void AtribuirPessoaMembro(Pessoa pessoa);

        Pessoa RetornarPessoaMembro();

        Int32 RetornarTipoCargo();

        String RetornarDescricaoOutroCargoOcupado();

        String RetornarCpf();

        Int32 RetornarIdade();

        String RetornarIdadeStr();

        String RetornarDescricaoProfissao();

        String RetonarPrazoMandato();

        String RetornarDataPosse();

        String RetornarDataEleicao();

        Int32 RetornarTipoComite();

        String RetornarDescricaoOutroComite();

        String RetornarDescricaoOutroCargoFuncaoExercidaNoEmissor();

        DateTime RetornarDataPosseDt();

        DateTime RetornarDataEleicaoDt();

        Boolean CarregamentoInicial { get; set; }
        
        #endregion

        #region Metodos

        void CopiarEntidade(MembroComite comite);

        void SetTags(TagsControlesMembroComite tagsControles);

        void NovoMembroComite();

        void SelecionarMembroComite(Int32 index);

        /// <summary>
        /// Receives both the edited member and its previous state, so an update can be made with
        /// the old values at hand.
        /// </summary>
        void Atualizar(MembroComite comite, MembroComite comiteAnterior);

        void Salvar(MembroComite comite);

        void Salvar();

        /// <summary>
        /// Saves a whole list of members under the given document number, unlike the single-entity
        /// and parameterless overloads.
        /// </summary>
        void Salvar(System.Collections.Generic.List<MembroComite> lstComite, Int64 numeroDocumento);

        System.Collections.Generic.IList<MembroComite> Listar(Int64 numero);

        MembroComite Selecionar(Int32 numero);

        System.Collections.Generic.IList<DetalheDominio> ListarCargoOcupado();

        System.Collections.Generic.IList<DetalheDominio> ListarTipoComite();

        Boolean HouveAlteracao { get; set; }

        String SelecionarDescricao(Int32 codigo, TipoDominio tipoDominio);

        System.Collections.Generic.List<MembroComite> ListaMembrosComite { get; set; }

        /// <summary>
        /// Método que retorna todos os erros da tela
        /// </summary>
        /// <returns>Lista de Erros de Cadastro</returns>
        System.Collections.Generic.IList<Validador> VerificarErros();

        #endregion

    }
}
