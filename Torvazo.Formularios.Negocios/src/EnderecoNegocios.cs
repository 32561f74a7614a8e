/*
 * Holds one Endereco being edited and exposes setter methods that trim the input, mark a change,
 * store the value and then validate it, throwing ValorInvalidoExcecao with a message key when a
 * rule fails. Because the value is stored before it is checked, a rejected value remains in the
 * working Endereco. Domain lists for address types and subtypes come from DominioNegocios. Saving
 * cascades country, state and city through their own business classes before the address row is
 * written. The XML export, import and validation overrides throw when called.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Dados;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Negocios.Interfaces;
using System.Text.RegularExpressions;

namespace Torvazo.Formularios.Negocios
{
    /// <summary>
    /// The change flag is written directly by the setter methods, so OnHouveAlteracao fires only
    /// when the HouveAlteracao property itself is assigned.
    /// </summary>
    public class EnderecoNegocios : NegociosBase
    {
        #region Variáveis de Class

        private const string ID_DOMINIO = "TipoEndereco";

        private const string ASSINATURA_ENDERECO = "E14A965F-5E09-4675-A8CC-0CB0C49747FB";

        /// <summary>
        /// Country option rejected for an address whose type code is 2 in the three-argument
        /// AtribuirPais.
        /// </summary>
        private const int OPCAO_PAIS_BRASIL = 31;
        #endregion
        #region Propridades de Classe

        /// <summary>
        /// Raised from the HouveAlteracao setter with the new bool value, boxed, as sender and
        /// EventArgs.Empty.
        /// </summary>
        public event EventHandler OnHouveAlteracao;

        /// <summary>
        /// Determina se houve alteração em algum campo de Endereco
        /// </summary>
        public bool HouveAlteracao
        {
            get { return this._houveAlteracao; }
            set
            {
                this._houveAlteracao = value;
                // The event is raised on every assignment, even when the value does not change.
                if (this.OnHouveAlteracao != null)
                    this.OnHouveAlteracao.Invoke(value, System.EventArgs.Empty);
            }
        }
        private bool _houveAlteracao = false;

        // Endereco neste momento
        Endereco endereco;

        /// <summary>
        /// Holds the last list from ListarDominios or ListarSubDominios; Dispose clears it.
        /// </summary>
        private IList<DetalheDominio> _dominios;

        #endregion
        #region Constrotures

        public EnderecoNegocios()
        {
            // Starts with an empty Endereco that the Atribuir methods fill in field by field.
            this.endereco = new Endereco();
        }

        #endregion
        /// <summary>
        /// Atribui o subtipo de endereço, validando a lista cadastral
        /// </summary>
        /// <param name="subTipo">Detalhe Dominio do subTipo de Endereco</param>
        public void AtribuirSubTipoEndereco(DetalheDominio subTipo)
        {

            // Compares with the != operator before storing; a null subTipo throws
            // NullReferenceException at the Dominio access further down.
            if (this.endereco.SubTipoEndereco != subTipo)
            {
                this._houveAlteracao = true;
            }
            this.endereco.SubTipoEndereco = subTipo;
            // An option code below 1, such as 0, rejects the subtype, but it has already been
            // stored.
            if (subTipo.Dominio.CodigoOpcao < 1)
                throw new ValorInvalidoExcecao("TIPO_ENDERECO_INVALIDO");
        }

        /// <summary>
        /// Atribui o município validando, caso seja do exterior, coloca com o default que é 0
        /// </summary>
        /// <param name="municipio">Municipio</param>
        /// <param name="exterior">Indica se é do exterior</param>
        public void AtribuirMunicipio(Municipio municipio, bool exterior)
        {

            if (this.endereco.CodigoCidade != municipio)
            {
                this._houveAlteracao = true;
            }
            this.endereco.CodigoCidade = municipio;
            // Inside Brazil, a municipality needs a code of at least 1, a non-empty name, and no
            // auxiliary-table flag.
            if (!exterior)
            {
                if (municipio.CodigoMunicipio < 1 || String.IsNullOrEmpty(municipio.NomeMunicipio))
                    throw new ValorInvalidoExcecao("MUNICIPIO_ENDERECO_INVALIDO");

                if (municipio.IndicadorUtilizacaoTabelaAuxiliar) throw new ValorInvalidoExcecao("MUNICIPIO_ENDERECO_INVALIDO");
            }
            else //Endereco do Exterior
            {
                // For an address abroad the supplied municipality is replaced by a blank Municipio
                // after the change check, so no city is kept.
                this.endereco.CodigoCidade = new Municipio();
            }
        }

        /// <summary>
        /// Atribui a Unidade da Federação, caso for exterior deixa com o valor default que é 0
        /// </summary>
        /// <param name="uf">Estado da Endereco</param>
        /// <param name="exterior">Indica se é do exterior, se sim colocar a UF default == 0</param>
        public void AtribuirUF(Estado uf, bool exterior)
        {
            if (this.endereco.SiglaUnidadeFederativa != uf)
            {
                this._houveAlteracao = true;
            }
            this.endereco.SiglaUnidadeFederativa = uf;
            if (!exterior)
            {
                // SiglaEstado.Trim() throws NullReferenceException when the abbreviation is null;
                // an all-blank abbreviation is rejected.
                if (uf.CodigoEstado < 1 || String.IsNullOrEmpty(uf.SiglaEstado.Trim()))
                    throw new ValorInvalidoExcecao("ESTADO_ENDERECO_INVALIDO");

                if (uf.IndicadorUtilizacaoTabelaAuxiliar) throw new ValorInvalidoExcecao("ESTADO_ENDERECO_INVALIDO");
            }
            else
            {
                // Abroad, the state is reset to a blank Estado, as with the municipality.
                this.endereco.SiglaUnidadeFederativa = new Estado();
            }
        }

        public void AtribuirPais(Pais pais)
        {
            if (this.endereco.CodigoPais != pais)
            {
                this._houveAlteracao = true;
            }
            this.endereco.CodigoPais = pais;
            // Rejects only when the code is below 1 and the name is blank or fails
            // Funcoes.ValidarNomes. For example, code 5 passes whatever its name, and code 0 with
            // a valid name passes as a country typed in by hand.
            if (pais.CodigoPais < 1 && (String.IsNullOrEmpty(pais.NomePais.Trim()) ||
                        !Funcoes.ValidarNomes(pais.NomePais.Trim())) )
                throw new ValorInvalidoExcecao("PAIS_ENDERECO_INVALIDO");
        }

        public void AtribuirPais(Pais pais, int codTipoEndereco, long documento)
        {
            if (this.endereco.CodigoPais != pais)
            {
                this._houveAlteracao = true;
            }
            this.endereco.CodigoPais = pais;
            if (pais.CodigoPais < 1 && (String.IsNullOrEmpty(pais.NomePais.Trim()) ||
                        !Funcoes.ValidarNomes(pais.NomePais.Trim())))
                throw new ValorInvalidoExcecao("PAIS_ENDERECO_INVALIDO");

            // For address type code 2, choosing the country with option 31 is rejected after the
            // general check; the check runs inside a using block that creates and disposes a
            // FormularioCadastralNegocios for the document.
            if (codTipoEndereco == 2)
            {
                using (FormularioCadastralNegocios formularioCadastralNegocios = new FormularioCadastralNegocios(documento))
                {
                    if (pais.CodigoPais == OPCAO_PAIS_BRASIL)
                    {
                        throw new ValorInvalidoExcecao("PAIS_ENDERECO_EXTERIOR_INVALIDO");
                    }
                    
                }
            }
        }

        public void AtribuirEmail(string email)
        {
            Regex regex = new Regex(@"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$");
            // The change check compares against the trimmed email, but the untrimmed text is what
            // gets stored.
            if (this.endereco.TextoEnderecoEmail != email.Trim())
            {
                this._houveAlteracao = true;
            }
            this.endereco.TextoEnderecoEmail = email;
            if (String.IsNullOrEmpty(email.Trim()) || !regex.IsMatch(email.Trim()))
                throw new ValorInvalidoExcecao("EMAIL_ENDERECO_INVALIDO");
        }

        /// <summary>
        /// Does nothing: the contact is neither stored nor validated, and the change flag is left
        /// as it is.
        /// </summary>
        public void AtribuirContato(string contato)
        {
            // Não tratado na especificação
        }

        public void AtribuirDDDTelefone(string DDDTelefone)
        {
            DDDTelefone = DDDTelefone.Trim();
            if (this.endereco.NumeroDddTelefone != DDDTelefone)
            {
                this._houveAlteracao = true;
            }
            this.endereco.NumeroDddTelefone = DDDTelefone;
            // At least 2 characters after trimming; for example, "1" is rejected and "11" passes.
            // A null argument throws NullReferenceException at the first Trim.
            if (String.IsNullOrEmpty(DDDTelefone.Trim()) || DDDTelefone.Trim().Length < 2)
               throw new ValorInvalidoExcecao("DDDTELEFONE_ENDERECO_INVALIDO");
            
        }

        public void AtribuirTelefone(string telefone)
        {
            telefone = telefone.Trim();
            if (this.endereco.NumeroTelefone != telefone)
            {
                this._houveAlteracao = true;
            }
            this.endereco.NumeroTelefone = telefone;
            // At least 8 characters after trimming; a 7-digit number is rejected.
            if (String.IsNullOrEmpty(telefone.Trim()) || telefone.Trim().Length < 8) 
                throw new ValorInvalidoExcecao("TELEFONE_ENDERECO_INVALIDO");
        }

        public void AtribuirBairro(string bairro)
        {
            bairro = bairro.Trim();
            if (this.endereco.NomeBairro != bairro)
            {
                this._houveAlteracao = true;
            }
            this.endereco.NomeBairro = bairro;
            // Must be non-blank and pass Funcoes.ValidarNomes.
            if (String.IsNullOrEmpty(bairro.Trim()) || !Funcoes.ValidarNomes(bairro.Trim()) )
                throw new ValorInvalidoExcecao("BAIRRO_ENDERECO_INVALIDO");
        }

        public void AtribuirLogradouro(string logradouro)
        {
            logradouro = logradouro.Trim();
            if (this.endereco.NomeLogradouro != logradouro)
            {
                this._houveAlteracao = true;
            }
            this.endereco.NomeLogradouro = logradouro;
            if (String.IsNullOrEmpty(logradouro.Trim()) || !Funcoes.ValidarNomes(logradouro.Trim()))
                throw new ValorInvalidoExcecao("LOGRADOURO_ENDERECO_INVALIDO");
        }

        public void AtribuirComplemento(string complemento)
        {
            complemento = complemento.Trim();
            if (this.endereco.TextoComplementoEndereco != complemento)
            {
                this._houveAlteracao = true;
            }
            this.endereco.TextoComplementoEndereco = complemento;
            // Any non-blank text is accepted; blank throws with the key for an unfilled field
            // rather than an invalid one.
            if (String.IsNullOrEmpty(complemento.Trim()))
                throw new ValorInvalidoExcecao("COMPLEMENTO_NAO_PREENCHIDO");
        }

        public void AtribuirCaixaPostal(string caixaPostal)
        {
            caixaPostal = caixaPostal.Trim();
            if (this.endereco.NumeroCaixaPostal != caixaPostal)
            {
                this._houveAlteracao = true;
            }
            this.endereco.NumeroCaixaPostal = caixaPostal;
            if (String.IsNullOrEmpty(caixaPostal.Trim()))
                throw new ValorInvalidoExcecao("CAIXAPOSTAL_NAO_PREENCHIDO");
        }

        public void AtribuirCEP(string cep)
        {
            cep = cep.Trim();
            if (this.endereco.CodigoCep != cep)
            {
                this._houveAlteracao = true;
            }
            this.endereco.CodigoCep = cep;
            // At least 8 characters; only the length is checked, not whether the characters are
            // digits.
            if (string.IsNullOrEmpty(cep.Trim()) || cep.Trim().Length < 8)
                throw new ValorInvalidoExcecao("CEP_ENDERECO_INVALIDO");
        }

        public void AtribuirDDDFax(string DDDFax)
        {
            DDDFax = DDDFax.Trim();
            if (this.endereco.NumeroDddFax != DDDFax)
            {
                this._houveAlteracao = true;
            }
            this.endereco.NumeroDddFax = DDDFax;
            // Blank gives the generic CAMPO_NAO_PREENCHIDO key; a single character then gives the
            // fax-specific key.
            if (String.IsNullOrEmpty(DDDFax.Trim()))
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            if (DDDFax.Trim().Length < 2)
                throw new ValorInvalidoExcecao("DDDFAX_ENDERECO_INVALIDO");
                
        }

        public void AtribuirFax(string fax)
        {
            fax = fax.Trim();
            if (this.endereco.NumeroFax != fax)
            {
                this._houveAlteracao = true;
            }
            this.endereco.NumeroFax = fax;
            if (String.IsNullOrEmpty(fax.Trim()))
                throw new ValorInvalidoExcecao("CAMPO_NAO_PREENCHIDO");
            // Same two-step check as the fax area code, with a minimum of 8 characters.
            if (fax.Trim().Length < 8)
                throw new ValorInvalidoExcecao("FAX_ENDERECO_INVALIDO");
        }

        /// <summary>
        /// Lista Tipos de Endereco
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarDominios(short versaoDominio, short versaoDominioRecursivo, short opcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            // A new DominioNegocios is created for each call. TipoEndereco is listed with
            // NenhumDominio as its parent type, and the short arguments widen to int.
            this._dominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, versaoDominio, versaoDominioRecursivo, TipoDominio.TipoEndereco,
                TipoDominio.NenhumDominio, opcaoDominio);

            return this._dominios;
        }

        /// <summary>
        /// Todos os endereços do Cadastrdo de Endereços
        /// </summary>
        /// <returns></returns>
        public IList<Endereco> ListarTodosEnderecos()
        {
            EnderecoDados enderecoDados = new EnderecoDados(this.Database, ASSINATURA_ENDERECO);
            return enderecoDados.Listar();
        }

        /// <summary>
        /// Lista subtipos referentes ao tipo de Endereco
        /// </summary>
        /// <returns></returns>
        public IList<DetalheDominio> ListarSubDominios(short versaoDominio, short versaoDominioRecursivo, short opcaoDominio)
        {
            DominioNegocios dominioNegocios = new DominioNegocios();
            // Lists subtypes with TipoEndereco as the parent type, so opcaoDominio picks the
            // parent address type whose subtypes are listed.
            this._dominios = dominioNegocios.ListarDominios(Idioma.IdiomaConfigurado, versaoDominio, versaoDominioRecursivo, TipoDominio.SubTipoEndereco,
                TipoDominio.TipoEndereco, opcaoDominio);

            return this._dominios;
        }

        /// <summary>
        /// Metódo que faz a interação com os dados de Endereco
        /// </summary>
        /// <param name="endereco">Informacoes para salvar</param>
        /// <returns>Inteiro com o Sequencial do Endereco</returns>
        public int Salvar(List<Endereco> enderecos)
        {
            // Saves each address in turn; the returned sequence numbers are discarded and the
            // method always returns 0. An exception stops the loop, leaving earlier addresses
            // already saved.
            EnderecoDados enderecoDados = new EnderecoDados(this.Database, ASSINATURA_ENDERECO);

            foreach (Endereco endereco in enderecos)
            {
                Salvar(endereco);
                
            }

            return 0;
        }
        /// <summary>
        /// Metódo que faz a interação com os dados de Endereco
        /// </summary>
        /// <param name="endereco">Informacoes para salvar</param>
        /// <returns>Inteiro com o Sequencial do Endereco</returns>
        public int Salvar(Endereco endereco)
        {
            EnderecoDados enderecoDados = new EnderecoDados(this.Database, ASSINATURA_ENDERECO);
            PaisNegocios paisNegocios = new PaisNegocios();
            EstadoNegocios estadoNegocios = new EstadoNegocios();
            MunicipioNegocios municipioNegocios = new MunicipioNegocios();

            // For an insert or a type change, an address already found by Selecionar is reused and
            // its sequence number is returned with nothing written.
            if (endereco.TipoAcaoRealizada == TipoAcaoRealizada.Inserido ||
                endereco.TipoAcaoRealizada == TipoAcaoRealizada.EnderecoAlterarTipo)
            {
                Endereco temp = enderecoDados.Selecionar(endereco);

                if (temp == null)
                {
                    // The order matters: the country is saved first and its result attached to the
                    // state, then the state is saved and attached to the city, so each child row
                    // is saved against the parent returned from Salvar.
                    endereco.CodigoPais = paisNegocios.Salvar(endereco.CodigoPais);
                    endereco.SiglaUnidadeFederativa.Pais = endereco.CodigoPais;
                    endereco.SiglaUnidadeFederativa = estadoNegocios.Salvar(endereco.SiglaUnidadeFederativa);
                    endereco.CodigoCidade.Estado = endereco.SiglaUnidadeFederativa;
                    endereco.CodigoCidade = municipioNegocios.Salvar(endereco.CodigoCidade);

                    return enderecoDados.Salvar(endereco);
                }
                else
                {
                    return temp.NumeroSequencialEndereco;
                }
            }
            else if (endereco.TipoAcaoRealizada == TipoAcaoRealizada.Alterado)
            {
                // An update repeats the same country, state and city chain, then rewrites the
                // address under its existing sequence number.
                endereco.CodigoPais = paisNegocios.Salvar(endereco.CodigoPais);
                endereco.SiglaUnidadeFederativa.Pais = endereco.CodigoPais;
                endereco.SiglaUnidadeFederativa = estadoNegocios.Salvar(endereco.SiglaUnidadeFederativa);
                endereco.CodigoCidade.Estado = endereco.SiglaUnidadeFederativa;
                endereco.CodigoCidade = municipioNegocios.Salvar(endereco.CodigoCidade);

                enderecoDados.Atualizar(endereco);

                return endereco.NumeroSequencialEndereco;
            }
            else if (endereco.TipoAcaoRealizada == TipoAcaoRealizada.Removido)
            {
                // A removal writes nothing here and only returns the current sequence number.
                return endereco.NumeroSequencialEndereco;
            }

            // Any other action value returns 0 without touching the database.
            return 0;
        }

        /// <summary>
        /// Fecha o objeto, liberando espaço da recursão de Document
        /// </summary>
        protected void Dispose()
        {
            //Aplica GC.SuppressFinalize no objeto para id.
            this._dominios.Clear();
            // The list cleared above is the same instance ListarDominios and ListarSubDominios
            // returned, so callers still holding it see it emptied.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Exporta o arquivo de CadastralEndereco
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public override void ExportarXml(string caminhoArquivo)
        {
            // This and the four overrides below throw a plain Exception whenever they are called.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Metodo para Importar o arquivo CadastralEndereco
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <returns></returns>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public override IList<Validador> VerificarErros()
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
