/*
 * Manager for the selected financial information form. It forwards queries, saves, deletions, date
 * checks and XML transfer to one InfoFinSelNegocio, each inside a using block over a new
 * GerenciadorBD. The two properties read and write the business object's exclusion list and its
 * dictionary directly, with no GerenciadorBD. Setting them replaces the business object's values,
 * and getting returns what it holds.
 */
namespace Torvazo.Formularios.Gerenciador
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.ComponentModel;
    using Torvazo.Formularios.Entidades;
    using Torvazo.Formularios.Negocios.Interfaces;
    using Torvazo.Formularios.Negocios;

    public class InfoFinSelGerenciador : GerenciadorBase, IInfoFinSelNegocio
    {
        #region Atributos
        /// <summary>
        /// Created by either constructor and shared by every member.
        /// </summary>
        private InfoFinSelNegocio _infoFinSelNegocio;
        private IList<InfoFinSelEspeClasAcao> _exclusaoInfosAcao;
        #endregion 

        #region Construtores
        /// <summary>
        /// documento is handed to the business constructor as is; the parameterless overload below
        /// leaves it out.
        /// </summary>
        public InfoFinSelGerenciador(Documento documento) 
        {
            using (new GerenciadorBD())
            {
                _infoFinSelNegocio = new InfoFinSelNegocio(documento);
            }
        }

        public InfoFinSelGerenciador()
        {
            using (new GerenciadorBD())
            {
                _infoFinSelNegocio = new InfoFinSelNegocio();
            }
        }
        #endregion

        #region Propriedades

        public IList<InfoFinSelEspeClasAcao> ExclusaoInfosAcao
        {
            get { return _infoFinSelNegocio.ExclusaoInfosAcao; }
            set { _infoFinSelNegocio.ExclusaoInfosAcao= value; }
        }

        /// <summary>
        /// Maps each InfoFinSel to a BindingList of InfoFinSelEspeClasAcao, which raises
        /// ListChanged so bound lists see additions and removals.
        /// </summary>
        public Dictionary<InfoFinSel, BindingList<InfoFinSelEspeClasAcao>> DicionarioInfo
        {
            get { return _infoFinSelNegocio.DicionarioInfo; }
            set { _infoFinSelNegocio.DicionarioInfo = value; }
        }

        #endregion

        #region Métodos

        public IList<InfoFinSel> Listar()
        {
            using (new GerenciadorBD())
            {
                return _infoFinSelNegocio.Listar();
            }
        }

        /// <summary>
        /// Both domain arguments are forwarded unchanged; which version and option of the domain is
        /// listed is resolved in the business layer.
        /// </summary>
        public IList<DetalheDominio> ListarClassificacaoAcao(int versaoDominioRecursivo, short opcaoDominioRecursivo)
        {
            using (new GerenciadorBD())
            {
                return _infoFinSelNegocio.ListarClassificacaoAcao(versaoDominioRecursivo, opcaoDominioRecursivo);
            }
        }

        public IList<DetalheDominio> ListarDividendoDistribuido()
        {
            using (new GerenciadorBD())
            {
                return _infoFinSelNegocio.ListarDividendoDistribuido();
            }
        }

        public IList<DetalheDominio> ListarEspecieAcao()
        {
            using (new GerenciadorBD())
            {
                return _infoFinSelNegocio.ListarEspecieAcao();
            }
        }

        public System.Collections.Generic.IList<ExercicioSocial> ListarExercicios()
        {
            using (new GerenciadorBD())
            {
                return _infoFinSelNegocio.ListarExercicios();
            }
        }

        /// <summary>
        /// numeroExercicioSocial is forwarded as the only filter for the entries listed.
        /// </summary>
        public IList<InfoFinSelEspeClasAcao> ListarInfoFinSelEspeClasAcao(int numeroExercicioSocial)
        {
            using (new GerenciadorBD())
            {
                return _infoFinSelNegocio.ListarInfoFinSelEspeClasAcao(numeroExercicioSocial);
            }
        }

        public void Salvar()
        {
            using (new GerenciadorBD())
            {
                _infoFinSelNegocio.Salvar();
            }
        }

        /// <summary>
        /// The document number and fiscal year come from the caller's arguments, not from the
        /// Documento given to the constructor.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento, int numeroExercicioSocial)
        {
            using (new GerenciadorBD())
            {
                _infoFinSelNegocio.Excluir(numeroSequencialDocumento,numeroExercicioSocial);
            }
        }

        /// <summary>
        /// Forwards to ValidarDataPagamentoDividendo, handing over the date together with the
        /// fiscal-year start and end for the business layer to check it against.
        /// </summary>
        public void ValidarData(DateTime data, DateTime dataInicioExercicioSocial, DateTime dataFimExercicioSocial)
        {
            using (new GerenciadorBD())
            {
                _infoFinSelNegocio.ValidarDataPagamentoDividendo(data, dataInicioExercicioSocial, dataFimExercicioSocial);
            }
        }


        /// <summary>
        /// Takes the date as a string, unlike ValidarData, so any parsing is left to the business
        /// layer.
        /// </summary>
        public void VerificarDataValida(string data)
        {
            using (new GerenciadorBD())
            {
                _infoFinSelNegocio.VerificarDataValida(data);
            }
        }

        

        #endregion

        #region "Metodos Anonimos da classe base"


        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                _infoFinSelNegocio.ExportarXml(caminhoArquivo);
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return _infoFinSelNegocio.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// numeroSequencialDocto is supplied by the caller, separately from any Documento given to
        /// the constructor.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _infoFinSelNegocio.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }


        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the business object's Validador list as is.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return _infoFinSelNegocio.VerificarErros();
            }
        }


        #endregion
    }
}
