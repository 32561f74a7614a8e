/*
 * Builds one RelacaoConjugal from the row the IDataReader is currently on. It fills the reference
 * document number, the two role descriptions, the sequence number and the notes, plus four Pessoa
 * objects: the administrator, the administrator's company, the RelacaoConjugal person and that
 * person's company. Each of the four persons takes its number, name and identifier from matching
 * Cod/Nome/Identificador columns, while its TipoPessoa is set here rather than read. Every value
 * passes through the inherited RetornarCampo<T> before any conversion, and the caller must have
 * advanced the reader onto a row first.
 */
using System.Data;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados.Helper
{
    internal class RelacaoConjugalHelper : HelperBase
    {
        internal static RelacaoConjugal RelacaoConjugalReferenciaHelperFull(IDataReader dataReader)
        {
            // The assignments below write straight into nested objects
            // (FormularioReferencia.Documento and the four Pessoa properties) without creating
            // them, so a freshly constructed RelacaoConjugal must already hold them or these lines
            // throw NullReferenceException.
            var relacaoConjugal = new RelacaoConjugal();

            // The column is read as int and then widened to long for NumeroSequencialDocumento, so
            // only values within int range can come through this path.
            relacaoConjugal.FormularioReferencia.Documento.NumeroSequencialDocumento =
                System.Convert.ToInt64(RetornarCampo<int>(dataReader["NumDocumento"]));

            relacaoConjugal.FuncaoAdministrador = 
                RetornarCampo<string>(dataReader["CargoFuncaoAdministrador"]);

            relacaoConjugal.FuncaoRelacaoConjugal =
                RetornarCampo<string>(dataReader["CargoFuncaoRelacaoConjugal"]);
            
            // NumParentesco is filled from the NumSequencia column, not from a parentesco column.
            relacaoConjugal.NumParentesco =
                System.Convert.ToInt32(RetornarCampo<int>(dataReader["NumSequencia"]));

            relacaoConjugal.Observacoes =
                RetornarCampo<string>(dataReader["Observacoes"]);

            relacaoConjugal.PessoaAdministrador.NumeroPessoa =
                System.Convert.ToInt32(RetornarCampo<int>(dataReader["CodAdministrador"]));

            relacaoConjugal.PessoaAdministrador.NomePessoa =
                RetornarCampo<string>(dataReader["NomeAdministrador"]);

            relacaoConjugal.PessoaAdministrador.IdentificacaoPessoa =
                RetornarCampo<string>(dataReader["IdentificadorAdministrador"]);

            // TipoPessoa is fixed per role: both people are Fisica and both companies are
            // Juridica, whatever the row holds.
            relacaoConjugal.PessoaAdministrador.TipoPessoa = TipoPessoa.Fisica;

            relacaoConjugal.PessoaEmpresaAdministrador.NumeroPessoa =
                System.Convert.ToInt32(RetornarCampo<int>(dataReader["CodEmpresaAdministrador"]));

            relacaoConjugal.PessoaEmpresaAdministrador.NomePessoa =
                RetornarCampo<string>(dataReader["NomeEmpresaAdministrador"]);

            relacaoConjugal.PessoaEmpresaAdministrador.IdentificacaoPessoa =
                RetornarCampo<string>(dataReader["IdentificadorEmpresaAdministrador"]);

            relacaoConjugal.PessoaEmpresaAdministrador.TipoPessoa = TipoPessoa.Juridica;

            relacaoConjugal.PessoaRelacaoConjugal.NumeroPessoa =
                System.Convert.ToInt32(RetornarCampo<int>(dataReader["CodRelacaoConjugal"]));

            relacaoConjugal.PessoaRelacaoConjugal.NomePessoa =
                RetornarCampo<string>(dataReader["NomeRelacaoConjugal"]);

            relacaoConjugal.PessoaRelacaoConjugal.IdentificacaoPessoa =
                RetornarCampo<string>(dataReader["IdentificadorRelacaoConjugal"]);

            relacaoConjugal.PessoaRelacaoConjugal.TipoPessoa = TipoPessoa.Fisica;

            relacaoConjugal.PessoaEmpresaRelacaoConjugal.NumeroPessoa =
                System.Convert.ToInt32(RetornarCampo<int>(dataReader["CodEmpresaRelacaoConjugal"]));

            relacaoConjugal.PessoaEmpresaRelacaoConjugal.NomePessoa =
                RetornarCampo<string>(dataReader["NomeEmpresaRelacaoConjugal"]);

            relacaoConjugal.PessoaEmpresaRelacaoConjugal.IdentificacaoPessoa =
                RetornarCampo<string>(dataReader["IdentificadorEmpresaRelacaoConjugal"]);

            relacaoConjugal.PessoaEmpresaRelacaoConjugal.TipoPessoa = TipoPessoa.Juridica;
            // CodParentesco is turned into text and parsed before RetornarCampo sees it, so the
            // column must hold an integer. A stored 3 becomes "3" and parses to 3, while DBNull
            // becomes an empty string, on which int.Parse throws FormatException.
            relacaoConjugal.RelacaoParentesco =
                System.Convert.ToInt32(RetornarCampo<int>(int.Parse(dataReader["CodParentesco"].ToString())));

            relacaoConjugal.DescRelacaoParentesco = RetornarCampo<string>(dataReader["DescParentesco"]);

            return relacaoConjugal;
        }

    }
}
