/*
 * Handles the financial-year dates of one document through a DatasExerciciosSociaisNegocios
 * object, forwarding every call to it inside its own GerenciadorBD scope. Four periods are
 * addressed by name (EmCurso, Ultimo, Penultimo and Antepenultimo), each with a start and an end
 * date that are set as strings and read back as DateTime. Unlike the DataUltimaInformacaoContabil
 * and DatasPublicacoes managers, the HouveAlteracao and CarregamentoInicial flags live on the
 * business object, so using them here changes that shared state. Only the parameterless Salvar
 * opens GerenciadorBD(true) and commits; the other save methods use a plain scope.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Gerenciador
{
    public class DatasExerciciosSociaisGerenciador : GerenciadorBase
    {
        /// <summary>
        /// Created in either constructor and shared by all members, including the two flag
        /// properties and the document-number accessors.
        /// </summary>
        private DatasExerciciosSociaisNegocios _datasExerciciosSociaisNegocios;
        /// <summary>
        /// No backing field here: reads and writes go straight to the business object, and unlike
        /// the methods they run without a GerenciadorBD scope.
        /// </summary>
        public bool HouveAlteracao
        {
            get { return _datasExerciciosSociaisNegocios.HouveAlteracao; }
            set { _datasExerciciosSociaisNegocios.HouveAlteracao = value; }
        }
        /// <summary>
        /// Same pass-through pattern as HouveAlteracao, also with no scope.
        /// </summary>
        public bool CarregamentoInicial
        {
            get { return _datasExerciciosSociaisNegocios.CarregamentoInicial; }
            set { _datasExerciciosSociaisNegocios.CarregamentoInicial = value; }
        }

        public DatasExerciciosSociaisGerenciador(int numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _datasExerciciosSociaisNegocios = new DatasExerciciosSociaisNegocios(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// The business object starts with no document number; AtribuirNumeroSequencialDocumento
        /// can set it later.
        /// </summary>
        public DatasExerciciosSociaisGerenciador()
        {
            using (new GerenciadorBD())
            {
                _datasExerciciosSociaisNegocios = new DatasExerciciosSociaisNegocios();
            }
        }

        /// <summary>
        /// Returns the business layer's result and fills numSequenciaInvalido. As an out parameter
        /// it must be assigned before a normal return, so it always has a value even when the check
        /// succeeds.
        /// </summary>
        public bool VerificaDatasExerciciosSociais(Dictionary<int, DatasExerciciosSociais> lstDatasExerciciosSociais, DateTime dataDocumento, out int numSequenciaInvalido)
        {
            using (new GerenciadorBD())
            {
                return _datasExerciciosSociaisNegocios.VerificaDatasExerciciosSociais(lstDatasExerciciosSociais, dataDocumento, out numSequenciaInvalido);
            }
        }

        /// <summary>
        /// Hands the whole dictionary of dates to the business object in a plain scope, with no
        /// CommitTransaction.
        /// </summary>
        public void SalvaDatasExerciciosSociais(Dictionary<int, DatasExerciciosSociais> lstDtsExerciciosSociais)
        {
            using (new GerenciadorBD())
            {
                _datasExerciciosSociaisNegocios.SalvaDatasExerciciosSociais(lstDtsExerciciosSociais);
            }
        }

        /// <summary>
        /// Writes the NumeroSequencialDocumento property directly instead of calling an Atribuir
        /// method on the business object.
        /// </summary>
        public void AtribuirNumeroSequencialDocumento(int num)
        {
            using (new GerenciadorBD())
            {
                _datasExerciciosSociaisNegocios.NumeroSequencialDocumento = num;
            }
        }

        public int RetornarNumeroSequencialDocumento()
        {
            using (new GerenciadorBD())
            {
                return _datasExerciciosSociaisNegocios.NumeroSequencialDocumento;
            }
        }

        /// <summary>
        /// CommitTransaction runs only if the business Salvar returns normally. On an exception it
        /// is skipped, and the scope is still disposed by the using block.
        /// </summary>
        public void Salvar()
        {
            using (GerenciadorBD gerenciadorBd = new GerenciadorBD(true))
            {
                _datasExerciciosSociaisNegocios.Salvar();
                gerenciadorBd.CommitTransaction();
            }
        }

        /// <summary>
        /// Returns void, so any result of this call is kept on the business object rather than
        /// handed back.
        /// </summary>
        public void ListarDatas()
        {
            using (new GerenciadorBD())
            {
                _datasExerciciosSociaisNegocios.ListarDatas();
            }
        }

        /// <summary>
        /// In each Retornar pair below, the manager puts ExSo before the period name and the
        /// business method puts it after. For example, RetornarDataInicioExSoUltimo calls
        /// RetornarDataInicioUltimoExSo.
        /// </summary>
        public DateTime RetornarDataInicioExSoEmCurso()
        {
            using (new GerenciadorBD())
            {
                return _datasExerciciosSociaisNegocios.RetornarDataInicioEmCurso();
            }
        }

        public DateTime RetornarDataTerminoExSoEmCurso()
        {
            using (new GerenciadorBD())
            {
                return _datasExerciciosSociaisNegocios.RetornarDataTerminoEmCurso();
            }
        }

        public DateTime RetornarDataInicioExSoUltimo()
        {
            using (new GerenciadorBD())
            {
                return _datasExerciciosSociaisNegocios.RetornarDataInicioUltimoExSo();
            }
        }

        public DateTime RetornarDataTerminoExSoUltimo()
        {
            using (new GerenciadorBD())
            {
                return _datasExerciciosSociaisNegocios.RetornarDataTerminoUltimoExSo();
            }
        }

        /// <summary>
        /// The Penultimo pair follows the same naming swap: RetornarDataInicioExSoPenultimo calls
        /// RetornarDataInicioPenultimoExSo.
        /// </summary>
        public DateTime RetornarDataInicioExSoPenultimo()
        {
            using (new GerenciadorBD())
            {
                return _datasExerciciosSociaisNegocios.RetornarDataInicioPenultimoExSo();
            }
        }

        public DateTime RetornarDataTerminoExSoPenultimo()
        {
            using (new GerenciadorBD())
            {
                return _datasExerciciosSociaisNegocios.RetornarDataTerminoPenultimoExSo();
            }
        }

        public DateTime RetornarDataInicioExSoAntePenultimo()
        {
            using (new GerenciadorBD())
            {
                return _datasExerciciosSociaisNegocios.RetornarDataInicioAntePenultimoExSo();
            }
        }

        public DateTime RetornarDataTerminoExSoAntePenultimo()
        {
            using (new GerenciadorBD())
            {
                return _datasExerciciosSociaisNegocios.RetornarDataTerminoAntePenultimoExSo();
            }
        }

        /// <summary>
        /// Returns the number of the EmCurso year as held by the business object.
        /// </summary>
        public int RetornarNumeroExercicioSocialEmCurso()
        {
            using (new GerenciadorBD())
            {
                return _datasExerciciosSociaisNegocios.RetornarNumeroExercicioSocialEmCurso();
            }
        }

        /// <summary>
        /// cod is passed unchanged, and the text comes back as a plain string.
        /// </summary>
        public string RetornarObservacaoExercicioSocial(int cod)
        {
            using (new GerenciadorBD())
            {
                return _datasExerciciosSociaisNegocios.RetornarObservacaoExercicioSocial(cod);
            }
        }

        /// <summary>
        /// The keys are explicit, with the document number as long, while
        /// AtribuirNumeroSequencialDocumento takes int.
        /// </summary>
        public void DeletarExSocial(long numeroSequencialDocumento, int numeroExercicioSocial)
        {
            using (new GerenciadorBD())
            {
                _datasExerciciosSociaisNegocios.DeletarExSocial(numeroSequencialDocumento, numeroExercicioSocial);
            }
        }

        /// <summary>
        /// Saves a single DatasExerciciosSociais entity for an explicit document number, in a plain
        /// scope with no CommitTransaction.
        /// </summary>
        public void Salvar(DatasExerciciosSociais datas, long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _datasExerciciosSociaisNegocios.Salvar(datas, numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Calls the same SalvaDatasExerciciosSociais as the method above, so both public entry
        /// points do the same thing here.
        /// </summary>
        public void AtualizarDatasExerciciosSociais(Dictionary<int, DatasExerciciosSociais> lstDtsExerciciosSociais)
        {
            using (new GerenciadorBD())
            {
                _datasExerciciosSociaisNegocios.SalvaDatasExerciciosSociais(lstDtsExerciciosSociais);
            }
        }

        /// <summary>
        /// Returns the list itself, unlike ListarDatas, which returns nothing.
        /// </summary>
        public List<DatasExerciciosSociais> Listar()
        {
            using (new GerenciadorBD())
            {
                return _datasExerciciosSociaisNegocios.Listar();
            }
        }

        /// <summary>
        /// Each setter passes one period boundary as a string. No parsing is done here, and each
        /// call opens its own scope.
        /// </summary>
        public void AtribuirDataInicioEmCurso(string data)
        {
            using (new GerenciadorBD())
            {
                _datasExerciciosSociaisNegocios.AtribuirDataInicioEmCurso(data);
            }
        }
        public void AtribuirDataFimEmCurso(string data)
        {
            using (new GerenciadorBD())
            {
                _datasExerciciosSociaisNegocios.AtribuirDataFimEmCurso(data);
            }
        }
        public void AtribuirDataInicioUltimo(string data)
        {
            using (new GerenciadorBD())
            {
                _datasExerciciosSociaisNegocios.AtribuirDataInicioUltimo(data);
            }
        }
        public void AtribuirDataFimUltimo(string data)
        {
            using (new GerenciadorBD())
            {
                _datasExerciciosSociaisNegocios.AtribuirDataFimUltimo(data);
            }
        }
        public void AtribuirDataInicioPenultimo(string data)
        {
            using (new GerenciadorBD())
            {
                _datasExerciciosSociaisNegocios.AtribuirDataInicioPenultimo(data);
            }
        }
        public void AtribuirDataFimPenultimo(string data)
        {
            using (new GerenciadorBD())
            {
                _datasExerciciosSociaisNegocios.AtribuirDataFimPenultimo(data);
            }
        }
        public void AtribuirDataInicioAntepenultimo(string data)
        {
            using (new GerenciadorBD())
            {
                _datasExerciciosSociaisNegocios.AtribuirDataInicioAntepenultimo(data);
            }
        }
        public void AtribuirDataFimAntepenultimo(string data)
        {
            using (new GerenciadorBD())
            {
                _datasExerciciosSociaisNegocios.AtribuirDataFimAntepenultimo(data);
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
                ((NegociosBase)_datasExerciciosSociaisNegocios).ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// Forwards the path and params array through the NegociosBase reference and returns the
        /// result as object.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return ((NegociosBase)_datasExerciciosSociaisNegocios).ImportarXml(caminhoArquivo, parametros);
            }
        }

        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return ((NegociosBase)_datasExerciciosSociaisNegocios).ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
        }
        public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override System.Collections.Generic.IList<Validador> VerificarErros()
        {
            using (new GerenciadorBD())
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

    }
}
