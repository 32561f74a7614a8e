/*
 * Translates relationship records between the RelacaoConjugal entity and a flat, bindable row
 * type. Each row has four parties: the administrator, the related person, and a company for each
 * of them. For every party, the row keeps a number, a name and an identification. Moving from
 * entity to row formats each identification with FormataCpfCnpj, and moving from row to entity
 * strips it with RetirarFormatoCpfCnpj. The translation and Copy methods never read or change the
 * instance they are called on. They always build new objects, so any instance can serve as the
 * translator.
 */
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using System.ComponentModel;

namespace Torvazo.Formularios.Apresentacao
{
    public class RelacaoConjugalEspelho
    {
        /// <summary>
        /// Sequence number of the document the relationship belongs to; it is taken from
        /// FormularioReferencia.Documento.
        /// </summary>
        private long _documento;
        private int _numeroPessoaAdministrador;
        private string _nomePessoaAdministrador;
        /// <summary>
        /// Holds the formatted identification text when filled by TraduzirEntidadeIn; the other
        /// three identification fields follow the same rule.
        /// </summary>
        private string _identificacaoPessoaAdministrador;
        private int _numeroPessoaRelacaoConjugal;
        private string _nomePessoaRelacaoConjugal;
        private string _identificacaoPessoaRelacaoConjugal;
        private int _numeroPessoaEmpresaAdministrador;
        private string _nomePessoaEmpresaAdministrador;
        private string _identificacaoPessoaEmpresaAdministrador;
        private int _numeroPessoaEmpresaRelacaoConjugal;
        private string _nomePessoaEmpresaRelacaoConjugal;
        private string _identificacaoPessoaEmpresaRelacaoConjugal;
        /// <summary>
        /// Numeric kinship code, kept alongside its text in _descRelacaoParentesco; neither is
        /// checked against the other.
        /// </summary>
        private int _relacaoParentesco;
        private string _descRelacaoParentesco;
        /// <summary>
        /// Copied to and from the entity's NumParentesco unchanged.
        /// </summary>
        private int _numParentesco;
        private string _funcaoAdministrador;
        private string _funcaoRelacaoConjugal;
        private string _observacoes;

        public long Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }
        public int NumeroPessoaAdministrador
        {
            get { return _numeroPessoaAdministrador; }
            set { _numeroPessoaAdministrador = value; }
        }
        public string NomePessoaAdministrador
        {
            get { return _nomePessoaAdministrador; }
            set { _nomePessoaAdministrador = value; }
        }
        public string IdentificacaoPessoaAdministrador
        {
            get { return _identificacaoPessoaAdministrador; }
            set { _identificacaoPessoaAdministrador = value; }
        }
        public int NumeroPessoaRelacaoConjugal
        {
            get { return _numeroPessoaRelacaoConjugal; }
            set { _numeroPessoaRelacaoConjugal = value; }
        }
        public string NomePessoaRelacaoConjugal
        {
            get { return _nomePessoaRelacaoConjugal; }
            set { _nomePessoaRelacaoConjugal = value; }
        }
        public string IdentificacaoPessoaRelacaoConjugal
        {
            get { return _identificacaoPessoaRelacaoConjugal; }
            set { _identificacaoPessoaRelacaoConjugal = value; }
        }
        public int NumeroPessoaEmpresaAdministrador
        {
            get { return _numeroPessoaEmpresaAdministrador; }
            set { _numeroPessoaEmpresaAdministrador = value; }
        }
        public string NomePessoaEmpresaAdministrador
        {
            get { return _nomePessoaEmpresaAdministrador; }
            set { _nomePessoaEmpresaAdministrador = value; }
        }
        public string IdentificacaoPessoaEmpresaAdministrador
        {
            get { return _identificacaoPessoaEmpresaAdministrador; }
            set { _identificacaoPessoaEmpresaAdministrador = value; }
        }
        public int NumeroPessoaEmpresaRelacaoConjugal
        {
            get { return _numeroPessoaEmpresaRelacaoConjugal; }
            set { _numeroPessoaEmpresaRelacaoConjugal = value; }
        }
        public string NomePessoaEmpresaRelacaoConjugal
        {
            get { return _nomePessoaEmpresaRelacaoConjugal; }
            set { _nomePessoaEmpresaRelacaoConjugal = value; }
        }
        public string IdentificacaoPessoaEmpresaRelacaoConjugal
        {
            get { return _identificacaoPessoaEmpresaRelacaoConjugal; }
            set { _identificacaoPessoaEmpresaRelacaoConjugal = value; }
        }
        public int RelacaoParentesco
        {
            get { return _relacaoParentesco; }
            set { _relacaoParentesco = value; }
        }
        public string DescRelacaoParentesco
        {
            get { return _descRelacaoParentesco; }
            set { _descRelacaoParentesco = value; }
        }
        public int NumParentesco
        {
            get { return _numParentesco; }
            set { _numParentesco = value; }
        }
        public string FuncaoAdministrador
        {
            get { return _funcaoAdministrador; }
            set { _funcaoAdministrador = value; }
        }
        public string FuncaoRelacaoConjugal
        {
            get { return _funcaoRelacaoConjugal; }
            set { _funcaoRelacaoConjugal = value; }
        }
        public string Observacoes
        {
            get { return _observacoes; }
            set { _observacoes = value; }
        }

        /// <summary>
        /// Translates each entity in input order and returns the rows as a BindingList, so a grid
        /// bound to the result sees rows added or removed later. A null list throws at the foreach,
        /// and an empty list gives an empty BindingList.
        /// </summary>
        public IList<RelacaoConjugalEspelho> TraduzirEntidadeIn(IList<RelacaoConjugal> lstRelacaoConjugal)
        {
            BindingList<RelacaoConjugalEspelho> retorno = new BindingList<RelacaoConjugalEspelho>();

            foreach (RelacaoConjugal r in lstRelacaoConjugal)
            {
                RelacaoConjugalEspelho e = this.TraduzirEntidadeIn(r);
                retorno.Add(e);
            }
            return retorno;
        }

        /// <summary>
        /// Builds a new row from one entity. It reads FormularioReferencia.Documento and all four
        /// Pessoa objects with no null checks, so if any of them is null the call throws a
        /// NullReferenceException and no row is returned.
        /// </summary>
        public RelacaoConjugalEspelho TraduzirEntidadeIn(RelacaoConjugal relacaoConjugal)
        {
            RelacaoConjugalEspelho retorno = new RelacaoConjugalEspelho();

            retorno.Documento = relacaoConjugal.FormularioReferencia.Documento.NumeroSequencialDocumento;

            retorno.NumParentesco = relacaoConjugal.NumParentesco;
            retorno.RelacaoParentesco = relacaoConjugal.RelacaoParentesco;
            retorno.DescRelacaoParentesco = relacaoConjugal.DescRelacaoParentesco;
            retorno.Observacoes = relacaoConjugal.Observacoes;
            retorno.FuncaoAdministrador = relacaoConjugal.FuncaoAdministrador;
            retorno.FuncaoRelacaoConjugal = relacaoConjugal.FuncaoRelacaoConjugal;

            // Identifications are formatted for display here; TraduzirEntidadeOut undoes this with
            // RetirarFormatoCpfCnpj.
            retorno.IdentificacaoPessoaAdministrador = Funcoes.FormataCpfCnpj(relacaoConjugal.PessoaAdministrador.IdentificacaoPessoa);
            retorno.IdentificacaoPessoaEmpresaAdministrador = Funcoes.FormataCpfCnpj(relacaoConjugal.PessoaEmpresaAdministrador.IdentificacaoPessoa);
            retorno.IdentificacaoPessoaEmpresaRelacaoConjugal = Funcoes.FormataCpfCnpj(relacaoConjugal.PessoaEmpresaRelacaoConjugal.IdentificacaoPessoa);
            retorno.IdentificacaoPessoaRelacaoConjugal = Funcoes.FormataCpfCnpj(relacaoConjugal.PessoaRelacaoConjugal.IdentificacaoPessoa);

            // Names pass through unchanged; only identifications are reformatted.
            retorno.NomePessoaAdministrador = relacaoConjugal.PessoaAdministrador.NomePessoa;
            retorno.NomePessoaEmpresaAdministrador = relacaoConjugal.PessoaEmpresaAdministrador.NomePessoa;
            retorno.NomePessoaEmpresaRelacaoConjugal = relacaoConjugal.PessoaEmpresaRelacaoConjugal.NomePessoa;
            retorno.NomePessoaRelacaoConjugal = relacaoConjugal.PessoaRelacaoConjugal.NomePessoa;

            // Person numbers are copied so the entity built back from this row can refer to the
            // same people.
            retorno.NumeroPessoaAdministrador = relacaoConjugal.PessoaAdministrador.NumeroPessoa;
            retorno.NumeroPessoaEmpresaAdministrador = relacaoConjugal.PessoaEmpresaAdministrador.NumeroPessoa;
            retorno.NumeroPessoaEmpresaRelacaoConjugal = relacaoConjugal.PessoaEmpresaRelacaoConjugal.NumeroPessoa;
            retorno.NumeroPessoaRelacaoConjugal = relacaoConjugal.PessoaRelacaoConjugal.NumeroPessoa;

            return retorno;
        }

        /// <summary>
        /// Reverse of the list TraduzirEntidadeIn: it returns a plain List, not a BindingList,
        /// keeps the input order, and throws on a null list.
        /// </summary>
        public IList<RelacaoConjugal> TraduzirEntidadeOut(IList<RelacaoConjugalEspelho> lstRelacaoConjugalEspelho)
        {
            List<RelacaoConjugal> retorno = new List<RelacaoConjugal>();

            foreach (RelacaoConjugalEspelho relacaoConjugalEspelho in lstRelacaoConjugalEspelho)
            {
                RelacaoConjugal r = TraduzirEntidadeOut(relacaoConjugalEspelho);
                retorno.Add(r);
            }
            return retorno;
        }

        /// <summary>
        /// Builds a new entity from one row. It writes straight into FormularioReferencia.Documento
        /// and the four Pessoa objects of a freshly built RelacaoConjugal, so it requires the
        /// RelacaoConjugal constructor to create those objects. Only the fields this row carries
        /// are set; every other entity field keeps whatever the constructor gave it.
        /// </summary>
        public RelacaoConjugal TraduzirEntidadeOut(RelacaoConjugalEspelho rEspelho)
        {
            RelacaoConjugal r = new RelacaoConjugal();

            // The row holds only the document number, so this is the only part of
            // FormularioReferencia that gets filled.
            r.FormularioReferencia.Documento.NumeroSequencialDocumento = rEspelho.Documento;

            r.NumParentesco = rEspelho.NumParentesco;
            r.RelacaoParentesco = rEspelho.RelacaoParentesco;
            r.DescRelacaoParentesco = rEspelho.DescRelacaoParentesco;
            r.Observacoes = rEspelho.Observacoes;
            r.FuncaoAdministrador = rEspelho.FuncaoAdministrador;
            r.FuncaoRelacaoConjugal = rEspelho.FuncaoRelacaoConjugal;

            // Formatting is removed before the value goes back to the entity, so the entity
            // receives whatever RetirarFormatoCpfCnpj returns for the displayed text.
            r.PessoaAdministrador.IdentificacaoPessoa = Funcoes.RetirarFormatoCpfCnpj(rEspelho.IdentificacaoPessoaAdministrador);
            r.PessoaEmpresaAdministrador.IdentificacaoPessoa = Funcoes.RetirarFormatoCpfCnpj(rEspelho.IdentificacaoPessoaEmpresaAdministrador);
            r.PessoaEmpresaRelacaoConjugal.IdentificacaoPessoa = Funcoes.RetirarFormatoCpfCnpj(rEspelho.IdentificacaoPessoaEmpresaRelacaoConjugal);
            r.PessoaRelacaoConjugal.IdentificacaoPessoa = Funcoes.RetirarFormatoCpfCnpj(rEspelho.IdentificacaoPessoaRelacaoConjugal);

            r.PessoaAdministrador.NomePessoa = rEspelho.NomePessoaAdministrador;
            r.PessoaEmpresaAdministrador.NomePessoa = rEspelho.NomePessoaEmpresaAdministrador;
            r.PessoaEmpresaRelacaoConjugal.NomePessoa = rEspelho.NomePessoaEmpresaRelacaoConjugal;
            r.PessoaRelacaoConjugal.NomePessoa = rEspelho.NomePessoaRelacaoConjugal;

            r.PessoaAdministrador.NumeroPessoa = rEspelho.NumeroPessoaAdministrador;
            r.PessoaEmpresaAdministrador.NumeroPessoa = rEspelho.NumeroPessoaEmpresaAdministrador;
            r.PessoaEmpresaRelacaoConjugal.NumeroPessoa = rEspelho.NumeroPessoaEmpresaRelacaoConjugal;
            r.PessoaRelacaoConjugal.NumeroPessoa = rEspelho.NumeroPessoaRelacaoConjugal;

            return r;
        }

        /// <summary>
        /// Returns a new row with every field of this one, usable as a detached copy. Strings are
        /// immutable, so editing the copy never changes the original. Identifications are not
        /// copied as-is: they pass through FormataCpfCnpj again, so the copy holds whatever that
        /// function returns for the current text.
        /// </summary>
        public RelacaoConjugalEspelho Copy()
        {
            RelacaoConjugalEspelho copia = new RelacaoConjugalEspelho();
            copia.Documento = Documento;
            copia.NumParentesco = NumParentesco;
            copia.RelacaoParentesco = RelacaoParentesco;
            copia.DescRelacaoParentesco = DescRelacaoParentesco;
            copia.Observacoes = Observacoes;
            copia.FuncaoAdministrador = FuncaoAdministrador;
            copia.FuncaoRelacaoConjugal = FuncaoRelacaoConjugal;

            // Passes each of the four identifications through the formatter again, not a plain
            // assignment.
            copia.IdentificacaoPessoaAdministrador = Funcoes.FormataCpfCnpj(IdentificacaoPessoaAdministrador);
            copia.IdentificacaoPessoaEmpresaAdministrador = Funcoes.FormataCpfCnpj(IdentificacaoPessoaEmpresaAdministrador);
            copia.IdentificacaoPessoaEmpresaRelacaoConjugal = Funcoes.FormataCpfCnpj(IdentificacaoPessoaEmpresaRelacaoConjugal);
            copia.IdentificacaoPessoaRelacaoConjugal = Funcoes.FormataCpfCnpj(IdentificacaoPessoaRelacaoConjugal);

            copia.NomePessoaAdministrador = NomePessoaAdministrador;
            copia.NomePessoaEmpresaAdministrador = NomePessoaEmpresaAdministrador;
            copia.NomePessoaEmpresaRelacaoConjugal = NomePessoaEmpresaRelacaoConjugal;
            copia.NomePessoaRelacaoConjugal = NomePessoaRelacaoConjugal;

            copia.NumeroPessoaAdministrador = NumeroPessoaAdministrador;
            copia.NumeroPessoaEmpresaAdministrador = NumeroPessoaEmpresaAdministrador;
            copia.NumeroPessoaEmpresaRelacaoConjugal = NumeroPessoaEmpresaRelacaoConjugal;
            copia.NumeroPessoaRelacaoConjugal = NumeroPessoaRelacaoConjugal;

            return copia;
        }
    }
}
