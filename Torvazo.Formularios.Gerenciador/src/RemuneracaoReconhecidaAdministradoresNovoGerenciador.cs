/*
 * Acts as a manager for recognized administrator remuneration, passing each call to one
 * RemuneracaoReconhecidaAdministradoresNovoNegocios held in a private field. The business object
 * keeps all the state: the entity list, the operation dictionary, the document and the change
 * flags. The properties read and write that state directly. Most methods wrap their forwarded call
 * in a using block that creates and disposes a GerenciadorBD. The two Salvar overloads create
 * GerenciadorBD with true and call CommitTransaction after the business save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Negocios.Interfaces;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// The class fulfils both the GerenciadorBase overrides and the
    /// IRemuneracaoReconhecidaAdministradoresNegocios contract by delegation, so a change to the
    /// business object's members must be mirrored here.
    /// </summary>
    public class RemuneracaoReconhecidaAdministradoresNovoGerenciador : GerenciadorBase, IRemuneracaoReconhecidaAdministradoresNegocios
    {

        #region | Variáveis Locais |

        /// <summary>
        /// Negocios
        /// </summary>
        private RemuneracaoReconhecidaAdministradoresNovoNegocios _remuneracaoReconhecidaAdministradoresNegocios;

        #endregion

        #region | Construtores |

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public RemuneracaoReconhecidaAdministradoresNovoGerenciador()
        {
            // The GerenciadorBD is not stored; it exists only while the business object is built
            // and is disposed when the block ends.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._remuneracaoReconhecidaAdministradoresNegocios = new RemuneracaoReconhecidaAdministradoresNovoNegocios();
            }
        }

        /// <summary>
        /// Construtor que recebe o numero do documento
        /// </summary>
        /// <param name="numeroSequencialDocumento"></param>
        public RemuneracaoReconhecidaAdministradoresNovoGerenciador(long numeroSequencialDocumento)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // Here the business object is built from the document's sequential number alone,
                // not from a full Documento.
                this._remuneracaoReconhecidaAdministradoresNegocios = new RemuneracaoReconhecidaAdministradoresNovoNegocios(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Construtor que recebe um Documento
        /// </summary>
        /// <param name="documento"></param>
        public RemuneracaoReconhecidaAdministradoresNovoGerenciador(Documento documento)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // documento must not be null, since its property is read before the business
                // object exists. Only NumeroSequencialDocumento is passed on, so this acts like
                // the long constructor called with that number.
                this._remuneracaoReconhecidaAdministradoresNegocios = new RemuneracaoReconhecidaAdministradoresNovoNegocios(documento.NumeroSequencialDocumento);
            }
        }

        #endregion

        #region | Propriedades |

        /// <summary>
        /// CarregamentoInicial
        /// </summary>
        public bool CarregamentoInicial
        {
            // Unlike the methods, the property accessors open no GerenciadorBD and go straight to
            // the business object.
            get { return _remuneracaoReconhecidaAdministradoresNegocios.CarregamentoInicial; }
            set { _remuneracaoReconhecidaAdministradoresNegocios.CarregamentoInicial = value; }
        }

        /// <summary>
        /// DicionarioOperacao
        /// </summary>
        public NegociosBase.DicionarioOperacao<RemuneracaoReconhecidaAdministradores> DicionarioOperacao
        {
            // The getter hands out the business object's own dictionary, and the setter swaps it
            // for the one given.
            get { return _remuneracaoReconhecidaAdministradoresNegocios.DicionarioOperacao; }
            set { _remuneracaoReconhecidaAdministradoresNegocios.DicionarioOperacao = value; }
        }

        /// <summary>
        /// Documento
        /// </summary>
        public Documento Documento
        {
            // Documento has no setter here, so the document can only be set through the
            // constructors.
            get { return _remuneracaoReconhecidaAdministradoresNegocios.Documento; }
        }

        /// <summary>
        /// HouveAlteracao
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _remuneracaoReconhecidaAdministradoresNegocios.HouveAlteracao; }
            set { _remuneracaoReconhecidaAdministradoresNegocios.HouveAlteracao = value; }
        }

        /// <summary>
        /// ListaEntidade
        /// </summary>
        public BindingList<RemuneracaoReconhecidaAdministradores> ListaEntidade
        {
            // Assigning this list replaces the business object's list; the getter returns that
            // same list, not a new one.
            get { return _remuneracaoReconhecidaAdministradoresNegocios.ListaEntidade; }
            set { _remuneracaoReconhecidaAdministradoresNegocios.ListaEntidade = value; }
        }

        #endregion

        #region | Métodos |

        /// <summary>
        /// Lista os tipos do dominio OrgaoAdministracao
        /// </summary>
        /// <returns></returns>
        public List<DetalheDominio> ListarOrgaoAdministracao()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._remuneracaoReconhecidaAdministradoresNegocios.ListarOrgaoAdministracao();
            }
        }

        /// <summary>
        /// Listar RemuneracaoReconhecidaAdministradores
        /// </summary>
        /// <returns></returns>
        public BindingList<RemuneracaoReconhecidaAdministradores> Listar()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                return this._remuneracaoReconhecidaAdministradoresNegocios.Listar();
            }
        }

        /// <summary>
        /// ReaproveitarFormularioReferencia
        /// </summary>
        /// <param name="numeroSequencialDocumentoNovo"></param>
        /// <param name="numeroSequencialDocumentoAntigo"></param>
        public void ReaproveitarFormularioReferencia(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The new document's number comes first and the old one second, so swapping the
                // arguments reverses the direction of reuse.
                this._remuneracaoReconhecidaAdministradoresNegocios.ReaproveitarFormularioReferencia(numeroSequencialDocumentoNovo, numeroSequencialDocumentoAntigo);
            }
        }

        /// <summary>
        /// Salvar RemuneracaoReconhecidaAdministradores
        /// </summary>
        /// <param name="entidades"></param>
        public void Salvar(List<RemuneracaoReconhecidaAdministradores> entidades)
        {
            // This overload saves the list passed in, not ListaEntidade. GerenciadorBD is built
            // with true here, unlike the read-only calls.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                this._remuneracaoReconhecidaAdministradoresNegocios.Salvar(entidades);
                // CommitTransaction runs only after the business Salvar returns. If that call
                // throws, the commit is skipped and the using block still disposes gerenciadorBD.
                gerenciadorBD.CommitTransaction();
            }
        }

        /// <summary>
        /// Salvar RemuneracaoReconhecidaAdministradores
        /// </summary>
        public void Salvar()
        {
            // This overload takes no argument, so the business object saves the state it already
            // holds.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                this._remuneracaoReconhecidaAdministradoresNegocios.Salvar();
                // The commit is placed inside the using block, so it runs before gerenciadorBD is
                // disposed.
                gerenciadorBD.CommitTransaction();
            }
        }

        /// <summary>
        /// Excluir Remuneracao
        /// </summary>
        /// <param name="item">item</param>
        public void ExcluirItemLista(RemuneracaoReconhecidaAdministradores item)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The item is passed to the business object as is, and any match against the list
                // happens there.
                this._remuneracaoReconhecidaAdministradoresNegocios.ExcluirItemLista(item);
            }
        }

        #endregion

        #region | Importação / Exportação |

        /// <summary>
        /// Exportar Xml de Remuneracao
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                this._remuneracaoReconhecidaAdministradoresNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// Importar Xml de Remuneracao
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // parametros is passed along unchanged as the params array, and the result is
                // returned as a plain object.
                return this._remuneracaoReconhecidaAdministradoresNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// Importar Xml de Documento com Quadro
        /// </summary>
        /// <param name="caminhoArquivo"></param>
        /// <param name="numeroSequencialDocto"></param>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // numeroSequencialDocto goes to the business object next to the file path so the
                // import can be checked against that document.
                return this._remuneracaoReconhecidaAdministradoresNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }

        #endregion

        public override IList<Validador> VerificarErros()
        {
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD())
            {
                // The list of Validador comes straight from the business object. This manager adds
                // no checks of its own.
                return this._remuneracaoReconhecidaAdministradoresNegocios.VerificarErros();
            }
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            // Throws NotSupportedException for every input, so ITR/DFP quadro imports cannot go
            // through this manager.
            throw new NotSupportedException();
        }
    }
}
