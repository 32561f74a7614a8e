/*
 * Handles the publication dates of a document through a DatasPublicacoesNegocios object,
 * forwarding every call to it inside a GerenciadorBD scope. The Atribuir methods set the financial
 * year, publication date and publication type on that shared object. The list members
 * (CarregarLista, AdicionarNaLista, RemoverNaLista, AtribuirLinhaSelecionada) take no list
 * argument, so they act on state already held there. Salvar uses a plain scope with no
 * CommitTransaction. HouveAlteracao and CarregamentoInicial are stored on this manager only.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Gerenciador
{
    public class DatasPublicacoesGerenciador : GerenciadorBase
    {
        /// <summary>
        /// Set by one of three constructors and used by every member, so values set by earlier
        /// calls stay available to later ones on the same instance.
        /// </summary>
        private DatasPublicacoesNegocios _datasPublicacoesNegocios;
        
        /// <summary>
        /// Backing field for HouveAlteracao. Only its setter writes it, and the business object
        /// never reads it.
        /// </summary>
        private bool _houveAlteracao;
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        /// <summary>
        /// Backing field for CarregamentoInicial, kept on this manager only.
        /// </summary>
        private bool _carregamentoInicial;
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }


        public DatasPublicacoesGerenciador(int numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _datasPublicacoesNegocios = new DatasPublicacoesNegocios(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Builds the business object already keyed by document, financial year, publication code
        /// and date.
        /// </summary>
        public DatasPublicacoesGerenciador(int numeroSequencialDocumento, int numeroExercicioSocial, int codigoPublicacao, DateTime dataPublicacao)
        {
            using (new GerenciadorBD())
            {
                _datasPublicacoesNegocios = new DatasPublicacoesNegocios(numeroSequencialDocumento, numeroExercicioSocial, codigoPublicacao, dataPublicacao);
            }
        }

        /// <summary>
        /// Convert.ToInt32 narrows the document's number to int and throws OverflowException when
        /// it is outside the int range. A null documento fails with NullReferenceException before
        /// any business call.
        /// </summary>
        public DatasPublicacoesGerenciador(Documento documento)
        {
            using (new GerenciadorBD())
            {
                _datasPublicacoesNegocios = new DatasPublicacoesNegocios(Convert.ToInt32(documento.NumeroSequencialDocumento));
            }
        }

        /// <summary>
        /// Takes the whole DatasExerciciosSociais entity rather than a year number; which value is
        /// read from it is up to the business object.
        /// </summary>
        public void AtribuirNumeroExercicioSocial(DatasExerciciosSociais datasExerciciosSociais)
        {
            using (new GerenciadorBD())
            {
                _datasPublicacoesNegocios.AtribuirNumeroExercicioSocial(datasExerciciosSociais);
            }
        }

        /// <summary>
        /// The date comes in as a string and is read back as DateTime through
        /// RetornarDataPublicacao.
        /// </summary>
        public void AtribuirDataPublicacao(string dataPublicacao)
        {
            using (new GerenciadorBD())
            {
                _datasPublicacoesNegocios.AtribuirDataPublicacao(dataPublicacao);
            }
        }

        /// <summary>
        /// The type is passed as a DetalheDominio item, the same type that
        /// ListarDominioTipoPublicacao returns and RetornarCodigoTipoPublicacao gives back.
        /// </summary>
        public void AtribuirCodigoTipoPublicacao(DetalheDominio codigo)
        {
            using (new GerenciadorBD())
            {
                _datasPublicacoesNegocios.AtribuirCodigoTipoPublicacao(codigo);
            }
        }

        public int RetornarNumeroExercicioSocial()
        {
            using (new GerenciadorBD())
            {
                return _datasPublicacoesNegocios.RetornarNumeroExercicioSocial();
            }
        }

        public DetalheDominio RetornarCodigoTipoPublicacao()
        {
            using (new GerenciadorBD())
            {
                return _datasPublicacoesNegocios.RetornarCodigoTipoPublicacao();
            }
        }

        public DateTime RetornarDataPublicacao()
        {
            using (new GerenciadorBD())
            {
                return _datasPublicacoesNegocios.RetornarDataPublicacao();
            }
        }

        /// <summary>
        /// Takes no arguments, so it works only from values already held on the business object.
        /// </summary>
        public void AdicionarNaLista()
        {
            using (new GerenciadorBD())
            {
                _datasPublicacoesNegocios.AdicionarNaLista();
            }
        }

        public void CarregarLista()
        {
            using (new GerenciadorBD())
            {
                _datasPublicacoesNegocios.CarregarLista();
            }
        }

        public void RemoverNaLista()
        {
            using (new GerenciadorBD())
            {
                _datasPublicacoesNegocios.RemoverNaLista();
            }
        }

        /// <summary>
        /// The row index is passed unchanged, with no range check in this class.
        /// </summary>
        public void AtribuirLinhaSelecionada(int valor)
        {
            using (new GerenciadorBD())
            {
                _datasPublicacoesNegocios.AtribuirLinhaSelecionada(valor);
            }
        }

        /// <summary>
        /// Answers for the values currently held on the business object; nothing is passed in.
        /// </summary>
        public bool VerificaExistenciaRegistro()
        {
            using (new GerenciadorBD())
            {
                return _datasPublicacoesNegocios.VerificaExistenciaRegistro();
            }

        }

        public DatasPublicacoes RetornarDatasPublicacoesPreenchida()
        {
            using (new GerenciadorBD())
            {
                return _datasPublicacoesNegocios.RetornarDatasPublicacoesPreenchida();
            }
        }

        /// <summary>
        /// Plain scope with no CommitTransaction, unlike the Salvar of
        /// DataUltimaInformacaoContabilGerenciador and DatasExerciciosSociaisGerenciador.
        /// </summary>
        public void Salvar()
        {
            using (new GerenciadorBD())
            {
                _datasPublicacoesNegocios.Salvar();
            }
        }

        /// <summary>
        /// The year, publication code and date are passed explicitly as the lookup keys.
        /// </summary>
        public DatasPublicacoes Selecionar(int numeroExercicioSocial, int codigoPublicacao, DateTime data)
        {
            using (new GerenciadorBD())
            {
                return _datasPublicacoesNegocios.Selecionar(numeroExercicioSocial, codigoPublicacao, data);
            }
        }

        public List<DatasPublicacoes> Listar()
        {
            using (new GerenciadorBD())
            {
                return _datasPublicacoesNegocios.Listar();
            }
        }

        public IList<DetalheDominio> ListarDominioTipoPublicacao()
        {
            using (new GerenciadorBD())
            {
                return _datasPublicacoesNegocios.ListarDominioTipoPublicacao();
            }
        }

        /// <summary>
        /// The cast calls ExportarXml as declared on NegociosBase. A virtual override in the
        /// business class still runs, but a member hidden with new would not.
        /// </summary>
        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
            {
                ((NegociosBase)_datasPublicacoesNegocios).ExportarXml(caminhoArquivo);
            }
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return ((NegociosBase)_datasPublicacoesNegocios).ImportarXml(caminhoArquivo, parametros);
            }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return ((NegociosBase)_datasPublicacoesNegocios).ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the business object's validation list through the NegociosBase-typed reference.
        /// </summary>
        public override System.Collections.Generic.IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return ((NegociosBase)_datasPublicacoesNegocios).VerificarErros();
            }
        }
    }
}
