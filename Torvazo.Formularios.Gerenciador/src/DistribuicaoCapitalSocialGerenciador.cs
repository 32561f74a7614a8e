/*
 * Exposes the capital-stock distribution table's operations by forwarding each member to one
 * DistribuicaoCapitalSocialNegocios instance kept for the object's life. Each forwarding
 * constructor, method and property accessor runs its call inside a using block over a new
 * GerenciadorBD. That GerenciadorBD therefore exists for the whole call and is disposed when the
 * call ends, whether it returns or throws. State that lives between calls, such as the share-class
 * list and the grid records, is held by the business object. The constructor chosen therefore
 * fixes which Documento, if any, all later calls act on.
 */
namespace Torvazo.Formularios.Gerenciador
{
    using System.Collections.Generic;
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Negocios;
    using Torvazo.Formularios.Negocios.Interfaces;

    /// <summary>
    /// Gerenciador do Quadro da Distribuição do Capital Social no BD
    /// </summary>
    public class DistribuicaoCapitalSocialGerenciador : GerenciadorBase, IDistribuicaoCapitalSocialNegocios
    {
        /// <summary>
        /// Assigned once in a constructor and never replaced, so every member shares the same
        /// business object and whatever lists it holds in memory.
        /// </summary>
        private DistribuicaoCapitalSocialNegocios _distribuicaoCapitalSocialNegocios;

        /// <summary>
        /// Builds the business object with no Documento, for callers that have none to pass.
        /// </summary>
        public DistribuicaoCapitalSocialGerenciador() 
        {
            // The GerenciadorBD is created before the business object is built and disposed right
            // after, so construction runs while it exists. The same wrapping repeats in each
            // forwarding member below.
            using (new GerenciadorBD())
            {
                _distribuicaoCapitalSocialNegocios = new DistribuicaoCapitalSocialNegocios();
            }
        }

        /// <summary>
        /// The document and the flag go straight to the business constructor; what the flag changes
        /// is decided there, not in this class.
        /// </summary>
        public DistribuicaoCapitalSocialGerenciador(Documento documento, bool chamadaDistribuicaoCapitalSocialApresentacao)
        {
            using (new GerenciadorBD())
            {
                _distribuicaoCapitalSocialNegocios = new DistribuicaoCapitalSocialNegocios(documento, chamadaDistribuicaoCapitalSocialApresentacao);
            }
        }

        public DistribuicaoCapitalSocialGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                _distribuicaoCapitalSocialNegocios = new DistribuicaoCapitalSocialNegocios(documento);
            }
        }

        /// <summary>
        /// The share class and grid position are forwarded unchanged; no range check on index
        /// happens here, so any bounds rule belongs to the business layer.
        /// </summary>
        public void AdicionarRegistroGrid(ClasseAcoes classeAcoes, int index)
        {
            using (new GerenciadorBD())
            {
                _distribuicaoCapitalSocialNegocios.AdicionarRegistroGrid(classeAcoes, index);
            }
        }

        public void Atualizar(DistribuicaoCapitalSocial distribuicaoCapitalSocial)
        {
            using (new GerenciadorBD())
            {
                _distribuicaoCapitalSocialNegocios.Atualizar(distribuicaoCapitalSocial);
            }
        }

        public void Excluir(DistribuicaoCapitalSocial distribuicaoCapitalSocial)
        {
            using (new GerenciadorBD())
            {
                _distribuicaoCapitalSocialNegocios.Excluir(distribuicaoCapitalSocial);
            }
        }

        /// <summary>
        /// The getter and the setter each open their own GerenciadorBD, so a read followed by a
        /// write uses two separate scopes. No copy of the list is made in this class.
        /// </summary>
        public IList<ClasseAcoes> ListaClassesAcoes
        {
            get
            {
                // The value is read inside the block, then the GerenciadorBD is disposed, and only
                // then does the caller receive the list.
                using (new GerenciadorBD())
                {
                    return _distribuicaoCapitalSocialNegocios.ListaClassesAcoes;
                }
            }
            set
            {
                using (new GerenciadorBD())
                {
                    _distribuicaoCapitalSocialNegocios.ListaClassesAcoes = value;
                }
            }
        }

        public bool ListaCorrenteVazia()
        {
            using (new GerenciadorBD())
            {
                return _distribuicaoCapitalSocialNegocios.ListaCorrenteVazia();
            }
        }

        public IList<DetalheDominio> ListarClasseAcao()
        {
            using (new GerenciadorBD())
            {
                return _distribuicaoCapitalSocialNegocios.ListarClasseAcao();
            }
        }

        public IList<ClasseAcoes> ListarValoresCorrentes()
        {
            using (new GerenciadorBD())
            {
                return _distribuicaoCapitalSocialNegocios.ListarValoresCorrentes();
            }
        }

        /// <summary>
        /// The grid position is forwarded as given; what happens for an index outside the grid is
        /// left to the business layer.
        /// </summary>
        public ClasseAcoes ObterCLasseAcoesGrid(int indice)
        {
            using (new GerenciadorBD())
            {
                return _distribuicaoCapitalSocialNegocios.ObterCLasseAcoesGrid(indice);
            }
        }

        public string ObterDescricaoClasseAcao(int CodigoOpcao)
        {
            using (new GerenciadorBD())
            {
                return _distribuicaoCapitalSocialNegocios.ObterDescricaoClasseAcao(CodigoOpcao);
            }
        }

        public int ObterIndiceClasseAcoes(ClasseAcoes classeAcoes)
        {
            using (new GerenciadorBD())
            {
                return _distribuicaoCapitalSocialNegocios.ObterIndiceClasseAcoes(classeAcoes);
            }
        }

        public void RemoverRegistroGrid(ClasseAcoes classeAcoes)
        {
            using (new GerenciadorBD())
            {
                _distribuicaoCapitalSocialNegocios.RemoverRegistroGrid(classeAcoes);
            }
        }

        public void Salvar(DistribuicaoCapitalSocial distribuicaoCapitalSocial)
        {
            using (new GerenciadorBD())
            {
                _distribuicaoCapitalSocialNegocios.Salvar(distribuicaoCapitalSocial);
            }
        }

        /// <summary>
        /// Inclusao is passed through as given; this class does not itself choose between inclusion
        /// and update.
        /// </summary>
        public void SalvarInformacoes(DistribuicaoCapitalSocial distribuicaoCapitalSocial, bool Inclusao)
        {
            using (new GerenciadorBD())
            {
                _distribuicaoCapitalSocialNegocios.SalvarInformacoes(distribuicaoCapitalSocial, Inclusao);
            }
        }

        /// <summary>
        /// Agregado is forwarded unchanged, and the selected entity comes straight back from the
        /// business layer.
        /// </summary>
        public DistribuicaoCapitalSocial Selecionar(bool Agregado)
        {
            using (new GerenciadorBD())
            {
                return _distribuicaoCapitalSocialNegocios.Selecionar(Agregado);
            }
        }
        
        /// <summary>
        /// Returns nothing, so the outcome of this and each Validar* check below reaches the caller
        /// only through what the business call itself does.
        /// </summary>
        public void ValidarData(string data)
        {
            using (new GerenciadorBD())
            {
                _distribuicaoCapitalSocialNegocios.ValidarData(data);
            }
        }

        public void ValidarPercentuaisOrdPrefVsTotal(DistribuicaoCapitalSocial _distribuicaoCapitalSocial)
        {
            using (new GerenciadorBD())
            {
                _distribuicaoCapitalSocialNegocios.ValidarPercentuaisOrdPrefVsTotal(_distribuicaoCapitalSocial);
            }
        }

        public void ValidarQuantidadeAcoesPreferenciais(DistribuicaoCapitalSocial _distribuicaoCapitalSocial)
        {
            using (new GerenciadorBD())
            {
                _distribuicaoCapitalSocialNegocios.ValidarQuantidadeAcoesPreferenciais(_distribuicaoCapitalSocial);
            }
        }

        public void ValidarQuantidadesOrdPrefVsTotal(DistribuicaoCapitalSocial _distribuicaoCapitalSocial)
        {
            using (new GerenciadorBD())
            {
                _distribuicaoCapitalSocialNegocios.ValidarQuantidadesOrdPrefVsTotal(_distribuicaoCapitalSocial);
            }
        }

        public void ValidarValoresPercentuais(string valores)
        {
            using (new GerenciadorBD())
            {
                _distribuicaoCapitalSocialNegocios.ValidarValoresPercentuais(valores);
            }
        }

        public void ValidarValoresQuantidade(string valores)
        {
            using (new GerenciadorBD())
            {
                _distribuicaoCapitalSocialNegocios.ValidarValoresQuantidade(valores);
            }
        }

        /// <summary>
        /// These overrides of GerenciadorBase are routed to the business object like the other
        /// members, so XML export and import also run inside a GerenciadorBD.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                _distribuicaoCapitalSocialNegocios.ExportarXml(caminhoArquivo);
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return _distribuicaoCapitalSocialNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// numeroSequencialDocto is forwarded as given; the result is whatever the business import
        /// produces, typed only as object.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _distribuicaoCapitalSocialNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the Validador list built by the business object; nothing is added or filtered
        /// here.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return _distribuicaoCapitalSocialNegocios.VerificarErros();
            }
        }
    }
}
