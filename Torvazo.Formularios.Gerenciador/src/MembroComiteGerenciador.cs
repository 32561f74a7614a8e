/*
 * Exposes one committee member's data and actions by forwarding each call to a single
 * MembroComiteNegocios object, which holds the actual state: field values, the member list and the
 * change and loading flags. Every forwarded call, including each property get and set, runs inside
 * its own using block that creates a GerenciadorBD and disposes it when the call returns or
 * throws. No GerenciadorBD instance outlives a call or is shared between calls. The document can
 * be given at construction or later through AtribuirDocumento. Failures from the business object
 * reach the caller unchanged, since nothing here catches them.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Implements IMembroComiteNegocios by delegation, so this facade and the business object it
    /// wraps expose the same member surface. It also overrides the XML and validation hooks of
    /// GerenciadorBase.
    /// </summary>
    public class MembroComiteGerenciador : GerenciadorBase, Torvazo.Formularios.Negocios.Interfaces.IMembroComiteNegocios
    {
        /// <summary>
        /// The only state this class keeps. It is assigned in both constructors and never replaced,
        /// so every later call acts on the same business object.
        /// </summary>
        MembroComiteNegocios _membroComiteNegocios;

        /// <summary>
        /// The business object is built while a GerenciadorBD is open, which gives its constructor
        /// access to that scope. The scope is disposed as soon as construction ends, including when
        /// construction throws.
        /// </summary>
        public MembroComiteGerenciador(Documento documento)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
            {
                _membroComiteNegocios = new MembroComiteNegocios(documento);
            }
        }

        /// <summary>
        /// Unlike every other member here, this constructor builds the business object with no
        /// GerenciadorBD open. The document can then be supplied through AtribuirDocumento.
        /// </summary>
        public MembroComiteGerenciador()
        {
            _membroComiteNegocios = new MembroComiteNegocios();
        }

        /// <summary>
        /// The setters and getters from here on pass their values through untouched and add no
        /// validation or conversion. Dates and age arrive as strings, and any parsing is left to
        /// the business object.
        /// </summary>
        public void AtribuirCpf(string cpf)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.AtribuirCpf(cpf);
        }

        public string RetornarCpf()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.RetornarCpf();
        }

        public void AtribuirDataEleicao(string dataEleicao)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.AtribuirDataEleicao(dataEleicao);
        }

        public void AtribuirDataPosse(string dataPosse)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.AtribuirDataPosse(dataPosse);
        }

        public void AtribuirDescricaoOutroCargoOcupado(string descricaoCargo)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.AtribuirDescricaoOutroCargoOcupado(descricaoCargo);
        }

        public void AtribuirDescricaoOutroCargoFuncaoExercidaNoEmissor(string descricaoOutroCargo)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.AtribuirDescricaoOutroCargoFuncaoExercidaNoEmissor(descricaoOutroCargo);
        }

        public void AtribuirDescricaoExperienciaProfissional(string descricao)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.AtribuirDescricaoExperienciaProfissional(descricao);
        }

        public void AtribuirDescricaoOutroComite(string descricaoOutroComite)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.AtribuirDescricaoOutroComite(descricaoOutroComite);
        }

        /// <summary>
        /// Replaces the document the business object works against. This lets an instance created
        /// with the parameterless constructor be bound to a document later.
        /// </summary>
        public void AtribuirDocumento(Documento doc)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.AtribuirDocumento(doc);
        }

        public void AtribuirIdade(string idade)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.AtribuirIdade(idade);
        }

        public void AtribuirNome(string nome)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.AtribuirNome(nome);
        }

        public void AtribuirPessoaMembro(Pessoa pessoa)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.AtribuirPessoaMembro(pessoa);
        }

        public void AtribuirPrazoMandato(string prazoMandato)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.AtribuirPrazoMandato(prazoMandato);
        }

        public void AtribuirProfissao(string profissao)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.AtribuirProfissao(profissao);
        }

        /// <summary>
        /// Cargo and comitê types are integer codes. The matching descriptions come from
        /// ListarCargoOcupado, ListarTipoComite or SelecionarDescricao.
        /// </summary>
        public void AtribuirTipoCargo(int tipoCargo)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.AtribuirTipoCargo(tipoCargo);
        }

        public void AtribuirTipoComite(int tipoComite)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.AtribuirTipoComite(tipoComite);
        }

        /// <summary>
        /// Passes both the new and the previous member state, so the business object can compare
        /// them. No transaction scope is opened here.
        /// </summary>
        public void Atualizar(MembroComite comite, MembroComite comiteAnterior)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.Atualizar(comite, comiteAnterior);
        }

        /// <summary>
        /// Each accessor opens and disposes its own GerenciadorBD. A read followed by a write
        /// therefore runs in two separate scopes.
        /// </summary>
        public bool CarregamentoInicial
        {
            get
            {
                using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                    return _membroComiteNegocios.CarregamentoInicial;
            }
            set
            {
                using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                    _membroComiteNegocios.CarregamentoInicial = value;
            }
        }

        public void CopiarEntidade(MembroComite comite)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.CopiarEntidade(comite);
        }

        /// <summary>
        /// Settable from outside, so callers can reset the change flag after saving or set it after
        /// editing. The value itself lives in the business object.
        /// </summary>
        public bool HouveAlteracao
        {
            get
            {
                using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                    return _membroComiteNegocios.HouveAlteracao;
            }
            set
            {
                using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                    _membroComiteNegocios.HouveAlteracao = value;
            }
        }

        /// <summary>
        /// Returns whatever list object the business object holds. Assigning a new list replaces
        /// the business object's list.
        /// </summary>
        public List<MembroComite> ListaMembrosComite
        {
            get
            {
                using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                    return _membroComiteNegocios.ListaMembrosComite;
            }
            set
            {
                using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                    _membroComiteNegocios.ListaMembrosComite = value;
            }
        }

        /// <summary>
        /// Takes a long number, while Selecionar takes an int.
        /// </summary>
        public IList<MembroComite> Listar(long numero)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.Listar(numero);
        }

        public IList<DetalheDominio> ListarCargoOcupado()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.ListarCargoOcupado();
        }

        public IList<DetalheDominio> ListarTipoComite()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.ListarTipoComite();
        }

        public void NovoMembroComite()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.NovoMembroComite();
        }

        /// <summary>
        /// Forwards to the business object's method of the same spelling. Both names must change
        /// together or the call will not compile.
        /// </summary>
        public string RetonarPrazoMandato()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.RetonarPrazoMandato();
        }

        public string RetornarDataEleicao()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.RetornarDataEleicao();
        }

        /// <summary>
        /// DateTime counterpart of RetornarDataEleicao. The string and DateTime forms are read
        /// separately from the business object, each in its own GerenciadorBD scope.
        /// </summary>
        public DateTime RetornarDataEleicaoDt()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.RetornarDataEleicaoDt();
        }

        public string RetornarDataPosse()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.RetornarDataPosse();
        }

        /// <summary>
        /// DateTime counterpart of RetornarDataPosse.
        /// </summary>
        public DateTime RetornarDataPosseDt()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.RetornarDataPosseDt();
        }

        public string RetornarDescricaoOutroCargoFuncaoExercidaNoEmissor()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.RetornarDescricaoOutroCargoFuncaoExercidaNoEmissor();
        }

        public string RetornarDescricaoExperienciaProfissional()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.RetornarDescricaoExperienciaProfissional();
        }

        public string RetornarDescricaoOutroCargoOcupado()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.RetornarDescricaoOutroCargoOcupado();
        }

        public string RetornarDescricaoOutroComite()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.RetornarDescricaoOutroComite();
        }

        public string RetornarDescricaoProfissao()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.RetornarDescricaoProfissao();
        }

        /// <summary>
        /// Integer form of the age. RetornarIdadeStr below gives the string form, matching
        /// AtribuirIdade, which takes a string.
        /// </summary>
        public int RetornarIdade()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.RetornarIdade();
        }

        public string RetornarIdadeStr()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.RetornarIdadeStr();
        }

        public Pessoa RetornarPessoaMembro()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.RetornarPessoaMembro();
        }

        public int RetornarTipoCargo()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.RetornarTipoCargo();
        }

        public int RetornarTipoComite()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.RetornarTipoComite();
        }

        /// <summary>
        /// Lists people of the given TipoPessoa, as returned by the business object, for choosing
        /// the member's Pessoa.
        /// </summary>
        public IList<Pessoa> ListarPessoas(TipoPessoa tipoPessoa)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.ListarPessoas(tipoPessoa);
        }

        /// <summary>
        /// The three Salvar overloads differ only in what they hand over. This one takes an
        /// explicit list plus the document number, the next takes a single member, and the
        /// parameterless one relies on the business object's own state. None of them opens a
        /// transaction scope here.
        /// </summary>
        public void Salvar(List<MembroComite> lstComite, long numeroDocumento)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.Salvar(lstComite, numeroDocumento);
        }

        public void Salvar(MembroComite comite)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.Salvar(comite);
        }

        public void Salvar()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.Salvar();
        }

        /// <summary>
        /// Looks up a member by an int number. The result is returned directly and is not loaded
        /// into the business object by this method.
        /// </summary>
        public MembroComite Selecionar(int numero)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.Selecionar(numero);
        }

        /// <summary>
        /// Resolves a domain code into its description for the given TipoDominio, using the same
        /// kind of domain data as the List methods.
        /// </summary>
        public string SelecionarDescricao(int codigo, TipoDominio tipoDominio)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.SelecionarDescricao(codigo, tipoDominio);
        }

        /// <summary>
        /// Picks a member by its position in the business object's list, not by its number.
        /// Contrast Selecionar, which takes a number.
        /// </summary>
        public void SelecionarMembroComite(int index)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.SelecionarMembroComite(index);
        }

        /// <summary>
        /// Passes the control tag mapping to the business object.
        /// </summary>
        public void SetTags(TagsControlesMembroComite tagsControles)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.SetTags(tagsControles);
        }

        /// <summary>
        /// Override of the GerenciadorBase hook. It writes through the business object to the given
        /// path.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                _membroComiteNegocios.ExportarXml(caminhoArquivo);
        }

        /// <summary>
        /// Extra parameters are passed through as given, with no checks on their count or type. The
        /// returned object comes straight from the business object.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.ImportarXml(caminhoArquivo, parametros);
        }

        /// <summary>
        /// Import variant used for quadros. It ties the imported data to the given document
        /// sequence number.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
        }

        /// <summary>
        /// Always throws, without opening a GerenciadorBD or touching the business object. Callers
        /// reaching this through GerenciadorBase must not use this override.
        /// </summary>
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the validation results produced by the business object. An empty list or null is
        /// passed on as received.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (GerenciadorBD depGerenciadorBD = new GerenciadorBD())
                return _membroComiteNegocios.VerificarErros();
        }
    }
}
