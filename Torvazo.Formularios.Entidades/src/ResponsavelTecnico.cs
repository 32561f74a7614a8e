/*
 * Pairs a person record with an address record. The constructor creates both and sets the person's
 * TipoPessoa to Fisica, so a new instance starts with that value.
 */
namespace Torvazo.Formularios.Entidades
{
    public class ResponsavelTecnico
    {
        private Pessoa _pessoaResponsavelTecnico;
        private EnderecoResponsavelTecnico _enderecoResponsavelTecnico;

        public ResponsavelTecnico()
        {
            _pessoaResponsavelTecnico =
                new Pessoa();

            _pessoaResponsavelTecnico.TipoPessoa =
                TipoPessoa.Fisica;

            _enderecoResponsavelTecnico =
                new EnderecoResponsavelTecnico();
        }

        public Pessoa PessoaResponsavelTecnico
        {
            get
            {
                return _pessoaResponsavelTecnico;
            }
            // Replacing the person through this setter skips that step, so the assigned object's
            // TipoPessoa is kept as given.
            set
            {
                _pessoaResponsavelTecnico =
                    value;
            }
        }

        public EnderecoResponsavelTecnico EnderecoResponsavelTecnico
        {
            get
            {
                return _enderecoResponsavelTecnico;
            }
            set
            {
                _enderecoResponsavelTecnico =
                    value;
            }
        }

    }
}
