using System;
using System.Collections.Generic;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Manager for the events that generate amortization. The four-argument constructor identifies
    /// a document, a security, a group and a panel.
    /// </summary>
    public class EventosGeramAmortizacaoGerenciador : GerenciadorBase
    {
        private EventosGeramAmortizacaoNegocios _eventosGeramAmortizacaoNegocios = null;

        public EventosGeramAmortizacaoGerenciador()
        {
            // The parameterless constructor opens no session.
            _eventosGeramAmortizacaoNegocios = new EventosGeramAmortizacaoNegocios();
        }

        public EventosGeramAmortizacaoGerenciador(long numeroSequencialDocumento, int numeroIdentificacaoValorMobiliario, int numeroGrupo, int numeroQuadro)
        {
            using (new GerenciadorBD())
            {
                // Loading happens inside a short-lived session, and the data is then held in
                // memory for the text getters and setters.
                _eventosGeramAmortizacaoNegocios = new EventosGeramAmortizacaoNegocios(numeroSequencialDocumento, numeroIdentificacaoValorMobiliario, numeroGrupo, numeroQuadro);
            }
        }

        #region Membros de EventosGeramAmortizacaoGerenciador

        public override void ExportarXml(string caminhoArquivo)
        {
            using (new GerenciadorBD())
                _eventosGeramAmortizacaoNegocios.ExportarXml(caminhoArquivo);
        }

        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
                return _eventosGeramAmortizacaoNegocios.ImportarXml(caminhoArquivo, parametros);
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
                return _eventosGeramAmortizacaoNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
        }

        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Método VerificarErros sobrescrito da classe GerenciadorBase.
        /// </summary>
        /// <returns>Retorna uma lista de validadores</returns>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
                return _eventosGeramAmortizacaoNegocios.VerificarErros();
        }


        /// <summary>
        /// Método que chama o método AtribuirTextoImpactoDosEventosDePre_Pagamento da regra de negócio EventosGeramAmortizacaoNegocios
        /// </summary>
        /// <param name="_textoImpactoDosEventosDePre_Pagamento">String com o texto do impacto dos eventos de pré-pagamento</param>
        public void AtribuirTextoImpactoDosEventosDePre_Pagamento(string _textoImpactoDosEventosDePre_Pagamento)
        {
            // The four text setters and four getters open no session and only touch in-memory
            // state; they are persisted by Salvar.
            _eventosGeramAmortizacaoNegocios.AtribuirTextoImpactoDosEventosDePre_Pagamento(_textoImpactoDosEventosDePre_Pagamento);
        }

        /// <summary>
        /// Método que chama o método AtribuirTextoAnaliseDoImpactoDosEventosDePre_Pagamento da regra de negócio EventosGeramAmortizacaoNegocios
        /// </summary>
        /// <param name="_textoAnaliseDoImpactoDosEventosDePre_Pagamento">String com o texto da análise do impacto dos eventos de pré-pagamento</param>
        public void AtribuirTextoAnaliseDoImpactoDosEventosDePre_Pagamento(string _textoAnaliseDoImpactoDosEventosDePre_Pagamento)
        {
            _eventosGeramAmortizacaoNegocios.AtribuirTextoAnaliseDoImpactoDosEventosDePre_Pagamento(_textoAnaliseDoImpactoDosEventosDePre_Pagamento);
        }

        /// <summary>
        /// Método que chama o método AtribuirTextoAnaliseDoImpactoDeOutrosEventosPrevistos da regra de negócio EventosGeramAmortizacaoNegocios
        /// </summary>
        /// <param name="_textoAnaliseDoImpactoDeOutrosEventosPrevistos">String com o texto da análise do impacto de outros eventos previstos</param>
        public void AtribuirTextoAnaliseDoImpactoDeOutrosEventosPrevistos(string _textoAnaliseDoImpactoDeOutrosEventosPrevistos)
        {
            _eventosGeramAmortizacaoNegocios.AtribuirTextoAnaliseDoImpactoDeOutrosEventosPrevistos(_textoAnaliseDoImpactoDeOutrosEventosPrevistos);
        }

        /// <summary>
        /// Método que chama o método AtribuirTextoAnaliseDoImpactoDosDemaisFatosOcorridos da regra de negócio EventosGeramAmortizacaoNegocios
        /// </summary>
        public void AtribuirTextoAnaliseDoImpactoDosDemaisFatosOcorridos(string _textoAnaliseDoImpactoDosDemaisFatosOcorridos)
        {
            _eventosGeramAmortizacaoNegocios.AtribuirTextoAnaliseDoImpactoDosDemaisFatosOcorridos(_textoAnaliseDoImpactoDosDemaisFatosOcorridos);
        }

        /// <summary>
        /// Método que chama o método RetornarTextoImpactoDosEventosDePre_Pagamento da regra de negócio EventosGeramAmortizacaoNegocios
        /// </summary>
        /// <returns>Returna uma string com o texto do impacto dos eventos de pré-pagamento</returns>
        public string RetornarTextoImpactoDosEventosDePre_Pagamento()
        {
            return _eventosGeramAmortizacaoNegocios.RetornarTextoImpactoDosEventosDePre_Pagamento();
        }

        /// <summary>
        /// Método que chama o método RetornarTextoAnaliseDoImpactoDosEventosDePre_Pagamento da regra de negócio EventosGeramAmortizacaoNegocios
        /// </summary>
        /// <returns>Returna uma string com o texto da análise do impacto dos eventos de pré-pagamento</returns>
        public string RetornarTextoAnaliseDoImpactoDosEventosDePre_Pagamento()
        {
            return _eventosGeramAmortizacaoNegocios.RetornarTextoAnaliseDoImpactoDosEventosDePre_Pagamento();
        }

        /// <summary>
        /// Método que chama o método RetornarTextoAnaliseDoImpactoDeOutrosEventosPrevistos da regra de negócio EventosGeramAmortizacaoNegocios
        /// </summary>
        /// <returns>Returna uma string com o texto da análise do impacto de outros eventos previstos</returns>
        public string RetornarTextoAnaliseDoImpactoDeOutrosEventosPrevistos()
        {
            return _eventosGeramAmortizacaoNegocios.RetornarTextoAnaliseDoImpactoDeOutrosEventosPrevistos();
        }

        /// <summary>
        /// Método que chama o método RetornarTextoAnaliseDoImpactoDosDemaisFatosOcorridos da regra de negócio EventosGeramAmortizacaoNegocios
        /// </summary>
        /// <returns>Returna uma string com o texto da análise do impacto dos demais fatos ocorridos</returns>
        public string RetornarTextoAnaliseDoImpactoDosDemaisFatosOcorridos()
        {
            return _eventosGeramAmortizacaoNegocios.RetornarTextoAnaliseDoImpactoDosDemaisFatosOcorridos();
        }

        public bool HouveAlteracao
        {
            // Lets the screen ask whether unsaved text changes exist before closing.
            get { return _eventosGeramAmortizacaoNegocios.HouveAlteracao; }
        }

        public void Salvar()
        {
            // The commit is reached only if the business Salvar returns normally; an exception
            // leaves the transaction uncommitted.
            using (GerenciadorBD gerenciadorBD = new GerenciadorBD(true))
            {
                _eventosGeramAmortizacaoNegocios.Salvar();
                gerenciadorBD.CommitTransaction();
            }
        }

        /// <summary>
        /// The body is empty, so calling this reuses nothing for either document.
        /// </summary>
        public void ReaproveitarEventosGeramAmortizacao(long numeroSequencialDocumentoNovo, long numeroSequencialDocumentoAntigo, bool novaVersao)
        {
        }


        #endregion
    }
}
