/*
 * Declares a person with identification, name, number, TipoPessoa kind and birth date, all
 * read-write.
 */
using System;

namespace Torvazo.Formularios.Entidades.Interfaces
{
    public interface IPessoa
    {
        string IdentificacaoPessoa { get; set; }
        string NomePessoa { get; set; }
        int NumeroPessoa { get; set; }
        TipoPessoa TipoPessoa { get; set; }
        DateTime DataNascimento { get; set; }
    }
}
