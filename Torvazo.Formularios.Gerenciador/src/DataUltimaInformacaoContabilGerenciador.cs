/*
 * Handles the last-accounting-information record of one document and financial year by holding a
 * DataUltimaInformacaoContabilNegocios object and forwarding each call to it inside a
 * GerenciadorBD scope. The record's keys come either from the two-argument constructor or, after
 * the parameterless one, from AtribuirNumeroSequencialDocumento and AtribuirNumeroExercicioSocial.
 * Start and end dates go in as strings and come back as DateTime. Salvar is the only member that
 * opens its scope with GerenciadorBD(true) and calls CommitTransaction. The two flag properties
 * are stored on this manager and are never passed to the business object.
 */
using System;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;
using System.Collections.Generic;

namespace Torvazo.Formularios.Gerenciador
{
    public class DataUltimaInformacaoContabilGerenciador : GerenciadorBase
    {
        /// <summary>
        /// Created in either constructor and then shared by every member, so values set by the
        /// Atribuir methods remain for later Retornar, Salvar and XML calls.
        /// </summary>
        private DataUltimaInformacaoContabilNegocios _dataUltimaInformacaoContabilNegocios;

        /// <summary>
        /// Backing field for HouveAlteracao. Nothing in this class writes it except that property's
        /// setter, so its value is whatever callers put there.
        /// </summary>
        private bool _houveAlteracao;
        public bool HouveAlteracao
        {
            get { return _houveAlteracao; }
            set { _houveAlteracao = value; }
        }

        /// <summary>
        /// Backing field for CarregamentoInicial, kept here only and not seen by the business
        /// object.
        /// </summary>
        private bool _carregamentoInicial;
        public bool CarregamentoInicial
        {
            get { return _carregamentoInicial; }
            set { _carregamentoInicial = value; }
        }

        /// <summary>
        /// The business object starts without document or year; those can be supplied afterwards
        /// through the Atribuir methods.
        /// </summary>
        public DataUltimaInformacaoContabilGerenciador()
        {
            using (new GerenciadorBD())
            {
                _dataUltimaInformacaoContabilNegocios = new DataUltimaInformacaoContabilNegocios();
            }
        }

        /// <summary>
        /// Builds the business object already keyed by document number and financial year, both as
        /// int.
        /// </summary>
        public DataUltimaInformacaoContabilGerenciador(int numeroSequencialDocumento, int NumeroExercicioSocial)
        {
            using (new GerenciadorBD())
            {
                _dataUltimaInformacaoContabilNegocios = new DataUltimaInformacaoContabilNegocios(numeroSequencialDocumento, NumeroExercicioSocial);
            }
        }

        public void AtribuirNumeroExercicioSocial(int numero)
        {
            using (new GerenciadorBD())
            {
                _dataUltimaInformacaoContabilNegocios.AtribuirNumeroExercicioSocial(numero);
            }
        }

        public void AtribuirNumeroSequencialDocumento(int numero)
        {
            using (new GerenciadorBD())
            {
                _dataUltimaInformacaoContabilNegocios.AtribuirNumeroSequencialDocumento(numero);
            }
        }

        public void AtribuirDataInicio(string data)
        {
            using (new GerenciadorBD())
            {
                _dataUltimaInformacaoContabilNegocios.AtribuirDataInicio(data);
            }
        }

        public void AtribuirDataFim(string data)
        {
            using (new GerenciadorBD())
            {
                _dataUltimaInformacaoContabilNegocios.AtribuirDataFim(data);
            }
        }

        /// <summary>
        /// Three-string overload: the date plus separate start and end strings all go to the
        /// matching business overload unchanged.
        /// </summary>
        public void AtribuirDataInicio(string data, string dataInicio, string dataFim)
        {
            using (new GerenciadorBD())
            {
                _dataUltimaInformacaoContabilNegocios.AtribuirDataInicio(data,dataInicio,dataFim);
            }
        }

        /// <summary>
        /// Same shape as the three-string AtribuirDataInicio, forwarding to the business
        /// AtribuirDataFim overload.
        /// </summary>
        public void AtribuirDataFim(string data, string dataInicio, string dataFim)
        {
            using (new GerenciadorBD())
            {
                _dataUltimaInformacaoContabilNegocios.AtribuirDataFim(data,dataInicio,dataFim);
            }
        }

        /// <summary>
        /// Returns DateTime although the date was set as a string, so the string-to-date step
        /// happens below this class.
        /// </summary>
        public DateTime RetornarDataInicio()
        {
            using (new GerenciadorBD())
            {
                return _dataUltimaInformacaoContabilNegocios.RetornarDataInicio();
            }
        }

        public int RetornarNumeroExercicioSocial()
        {
            using (new GerenciadorBD())
            {
                return _dataUltimaInformacaoContabilNegocios.RetornarNumeroExercicioSocial();
            }
        }

        public int RetornarNumeroSequencialDocumento()
        {
            using (new GerenciadorBD())
            {
                return _dataUltimaInformacaoContabilNegocios.RetornarNumeroSequencialDocumento();
            }
        }

        public DateTime RetornarDataFim()
        {
            using (new GerenciadorBD())
            {
                return _dataUltimaInformacaoContabilNegocios.RetornarDataFim();
            }
        }


        /// <summary>
        /// The keys are passed explicitly, the document number as long, while the constructors and
        /// AtribuirNumeroSequencialDocumento take int.
        /// </summary>
        public void DeletarInformacaoContabil(long numeroSequencialDocumento, int numeroExercicioSocial)
        {
            using (new GerenciadorBD())
            {
                _dataUltimaInformacaoContabilNegocios.DeletarInformacaoContabil(numeroSequencialDocumento,numeroExercicioSocial);
            }
        }

        public        void Salvar()
        {
            try
            {
                // GerenciadorBD(true) differs from the plain scope used by the other members.
                // CommitTransaction runs only if the business Salvar returns without throwing, and
                // the scope is disposed in either case.
                using (GerenciadorBD gerenciadorBd = new GerenciadorBD(true))
                {
                    _dataUltimaInformacaoContabilNegocios.Salvar();
                    gerenciadorBd.CommitTransaction();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// The document number and year are passed explicitly here rather than taken from the
        /// Atribuir setters.
        /// </summary>
        public DataUltimaInformacaoContabil Selecionar(int numeroSequencialDocumento, int numeroExercicioSocial)
        {
            using (new GerenciadorBD())
            {
                return _dataUltimaInformacaoContabilNegocios.Selecionar( numeroSequencialDocumento,  numeroExercicioSocial);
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
                ((NegociosBase)_dataUltimaInformacaoContabilNegocios).ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// Forwards the path and the params array unchanged through the same NegociosBase cast and
        /// returns the untyped result.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return ((NegociosBase)_dataUltimaInformacaoContabilNegocios).ImportarXml(caminhoArquivo, parametros);
            }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return ((NegociosBase)_dataUltimaInformacaoContabilNegocios).ImportarXmlQuadro(caminhoArquivo,numeroSequencialDocto);
            }
        }
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the business object's validation list through the NegociosBase-typed reference.
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                return ((NegociosBase)_dataUltimaInformacaoContabilNegocios).VerificarErros();
            }
        }
    }
}
