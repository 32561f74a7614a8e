/*
 * Exposes a single JustificativaFaltaInformacaoNegocios object to the forms layer. The constructor
 * creates that object, and every other member forwards to it. Most calls wrap the forwarded call
 * in a new GerenciadorBD scope, which the using statement disposes when the call returns, even if
 * it throws. The sequence number, group codes, document type, language, version and description
 * are set through the Atribuir methods and kept in the business object between calls, not in this
 * class. Salvar is the only member that also opens a TransactionScope, and the change-flag members
 * and AdicionarList run with no scope at all.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using System.ComponentModel;
using System.Transactions;

namespace Torvazo.Formularios.Gerenciador
{
    public class JustificativaFaltaInformacaoGerenciador : GerenciadorBase
    {
        /// <summary>
        /// The one business object this manager wraps. Each constructor creates it inside a
        /// GerenciadorBD scope, and every later member, including the HouveAlteracao and
        /// CarregamentoInicial properties, goes through it.
        /// </summary>
        private Torvazo.Formularios.Negocios.JustificativaFaltaInformacaoNegocios _remNegocios;

        /// <summary>
        /// Builds the business object for the document identified by numeroSequencialDocumento.
        /// This happens while a GerenciadorBD scope is open, so any work the business constructor
        /// does runs inside that scope.
        /// </summary>
        public JustificativaFaltaInformacaoGerenciador(long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                _remNegocios = new Torvazo.Formularios.Negocios.JustificativaFaltaInformacaoNegocios(numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Builds the business object with no document number. A number can be supplied later
        /// through AtribuirNumeroSequencial.
        /// </summary>
        public JustificativaFaltaInformacaoGerenciador()
        {
            using (new GerenciadorBD())
            {
                _remNegocios = new Torvazo.Formularios.Negocios.JustificativaFaltaInformacaoNegocios();
            }
        }

        /// <summary>
        /// Sinaliza a ocorrência de alteração na representação.
        /// Deve ser acionado no evento CellValueChange de cada controle do formulário.
        /// </summary>
        public void SinalarAlteracao()
        {
            // Forwards with no GerenciadorBD scope, like the HouveAlteracao and
            // CarregamentoInicial accessors below.
            _remNegocios.SinalarAlteracao();
        }

        /// <summary>
        /// Indica se houve alteração na representação
        /// </summary>
        public bool HouveAlteracao
        {
            // Both accessors go straight to the business object's flag. This class keeps no copy,
            // so a value written here is the one any later reader of the business object sees.
            get { return _remNegocios.HouveAlteracao; }
            set { _remNegocios.HouveAlteracao = value; }
        }

        /// <summary>
        /// Indica se é a carga inicial do formulário 
        /// </summary>
        public bool CarregamentoInicial
        {
            // Write-only here: callers can set the initial-load flag on the business object but
            // cannot read it back through this manager.
            set { _remNegocios.CarregamentoInicial = value; }
        }

        public void Salvar()
        {
            using (new GerenciadorBD())
            {
                // Required joins an ambient transaction if one exists, or starts a new one
                // otherwise. It is opened inside the GerenciadorBD scope, so it is disposed before
                // that scope.
                using (TransactionScope t = new TransactionScope(TransactionScopeOption.Required))
                {
                    _remNegocios.Salvar();
                    // Complete is reached only when Salvar returns normally. If Salvar throws, the
                    // scope is disposed without Complete and the transaction is rolled back.
                    t.Complete();
                }
            }
        }

        #region Indicação AGO

        /// <summary>
        /// The parent GrupoQuadroCampo is computed by the business object from the four arguments.
        /// The return value is produced before the GerenciadorBD scope is disposed and is handed to
        /// the caller afterwards.
        /// </summary>
        public GrupoQuadroCampo SelecionarPai(Int32 codigoTipoDocumento, int numeroVersaoGrupoQuadroCampo, Int64 codigoGrupoQuadroCampo, Int64 codigoTipoGrupoQuadroCampo)
        {
            using (new GerenciadorBD())
            {
                return _remNegocios.SelecionarPai(codigoTipoDocumento, numeroVersaoGrupoQuadroCampo, codigoGrupoQuadroCampo, codigoTipoGrupoQuadroCampo);
            }
        }

        /// <summary>
        /// Atribui a lista membroOrgao no objeto _remNegocios
        /// </summary>
        /// <param name="remOrgao">Lista a ser atribuida</param>
        public void AdicionarList(List<JustificativaFaltaInformacao> remOrgao)
        {
            // Hands the list to the business object with no GerenciadorBD scope opened at this
            // level.
            _remNegocios.AdicionarList(remOrgao);

        }

        /// <summary>
        /// Atribui um número sequencial
        /// </summary>
        /// <param name="value">Número sequencial a ser atribuido</param>
        public void AtribuirNumeroSequencial(long value)
        {
            // The value stays on the business object for later calls on this same manager
            // instance.
            using (new GerenciadorBD())
            {
                _remNegocios.AtribuirNumeroSequencial(value);
            }
        }

        /// <summary>
        /// Recupera o número sequencial
        /// </summary>
        /// <returns>Número sequencial</returns>
        public long RetornarNumeroSequencial()
        {
            using (new GerenciadorBD())
            {
                return _remNegocios.RetornarNumeroSequencial();
            }
        }
        

        /// <summary>
        /// Takes the group code as long, while the VerificarExistenciaDadosTabela overloads take
        /// codigoGrupoQuadroCampo as Int32, so callers of those overloads must narrow it.
        /// </summary>
        public void AtribuirCodigoGrupoQuadroCampo(long valor)
        {
            using (new GerenciadorBD())
            {
                _remNegocios.AtribuirCodigoGrupoQuadroCampo(valor);
            }
        }
        public long RetornarCodigoGrupoQuadroCampo()
        {
            using (new GerenciadorBD())
            {
                return _remNegocios.RetornarCodigoGrupoQuadroCampo();
            }
        }

        public void AtribuirCodigoTipoDocumento(Int32 valor)
        {
            using (new GerenciadorBD())
            {
                _remNegocios.AtribuirCodigoTipoDocumento(valor);
            }
        }
        public void AtribuirCodigoIdioma(Int32 valor)
        {
            using (new GerenciadorBD())
            {
                _remNegocios.AtribuirCodigoIdioma(valor);
            }
        }
        public Int32 RetornarQuantidadeMembroOrgao()
        {
            using (new GerenciadorBD())
            {
                return _remNegocios.RetornarCodigoTipoDocumento();
            }
        }

        /// <summary>
        /// The group type code is a long here, matching the Int64 parameter of SelecionarPai, while
        /// the VerificarExistenciaDadosTabela overloads take it as Int32.
        /// </summary>
        public void AtribuirCodigoTipoGrupoQuadroCampo(long valor)
        {
            using (new GerenciadorBD())
            {
                _remNegocios.AtribuirCodigoTipoGrupoQuadroCampo(valor);
            }
        }

        /// <summary>
        /// Recupera o Codigo do Idioma
        /// </summary>
        /// <returns>Código do idioma</returns>
        public Int32 RetornarCodigoIdioma()
        {
            using (new GerenciadorBD())
            {
                return _remNegocios.RetornarCodigoIdioma();
            }
        }

        public long RetornarCodigoTipoGrupoQuadroCampo()
        {
            using (new GerenciadorBD())
            {
                return _remNegocios.RetornarCodigoTipoGrupoQuadroCampo();
            }
        }

        /// <summary>
        /// Takes the document type and sequence number as arguments and forwards both unchanged.
        /// </summary>
        public Int32 RecuperarNumeroVersaoGrupo(Int32 codigoTipoDocumento, long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                return _remNegocios.RecuperarNumeroVersaoGrupo(codigoTipoDocumento, numeroSequencialDocumento);
            }
        }
        public Int32 RetornarNumeroVersaoQuadroCampo()
        {
            using (new GerenciadorBD())
            {
                return _remNegocios.RetornarNumeroVersaoQuadroCampo();
            }
        }
        public void AtribuirNumeroVersaoQuadroCampo(Int32 valor)
        {
            using (new GerenciadorBD())
            {
                _remNegocios.AtribuirNumeroVersaoQuadroCampo(valor);
            }
        }

        /// <summary>
        /// The description is stored on the business object and can be read back through
        /// RetornarDescJustificativaFaltaInfo on the same instance.
        /// </summary>
        public void AtribuirDescJustificativaFaltaInfo(string valor)
        {
            using (new GerenciadorBD())
            {
                _remNegocios.AtribuirDescJustificativaFaltaInfo(valor);
            }
        }

        public string RetornarDescJustificativaFaltaInfo()
        {
            using (new GerenciadorBD())
            {
                return _remNegocios.RetornarDescJustificativaFaltaInfo();
            }
        }

        /// <summary>
        /// Returns a BindingList, which raises list-change notifications, so a grid bound to it
        /// refreshes when items are added or removed. ListarJustificativas returns a plain IList
        /// instead.
        /// </summary>
        public BindingList<JustificativaFaltaInformacao> ListarTodos()
        {
            using (new GerenciadorBD())
            {
                return _remNegocios.ListarTodos();
            }
        }

        /// <summary>
        /// Forwards the document type and sequence number unchanged and returns the business
        /// object's list as is.
        /// </summary>
        public List<GrupoQuadroCampo> ListarGrupoQuadroCampoSequencial(Int32 codigoTipoDocumento, long numeroSequencialDocumento)
        {
            using (new GerenciadorBD())
            {
                return _remNegocios.ListarGrupoQuadroCampoSequencial(codigoTipoDocumento, numeroSequencialDocumento);
            }
        }

        /// <summary>
        /// Two-argument overload. The three-argument overload further down adds the document
        /// sequence number in front of the same two values.
        /// </summary>
        public List<GrupoQuadroCampo> ListarGrupoQuadroCampo(Int32 codigoTipoDocumento, Int64 codSub)
        {
            using (new GerenciadorBD())
            {
                return _remNegocios.ListarGrupoQuadroCampo(codigoTipoDocumento, codSub);
            }
        }

        public List<GrupoQuadroCampo> ListarGrupoQuadroCampoComErro1(long numeroSequencialDOcumento, Int32 codigoTipoDocumento, Int64 codSub)
        {
            using (new GerenciadorBD())
            {
                return _remNegocios.ListarGrupoQuadroCampoComErro1(numeroSequencialDOcumento, codigoTipoDocumento, codSub);
            }
        }

        /// <summary>
        /// Overload chosen when a long document number comes first. It shares its parameter list
        /// with ListarGrupoQuadroCampoComErro1 and ListarGrupoQuadroCampoMutacoes, which call
        /// different business methods.
        /// </summary>
        public List<GrupoQuadroCampo> ListarGrupoQuadroCampo(long numeroSequencialDOcumento, Int32 codigoTipoDocumento, Int64 codSub)
        {
            using (new GerenciadorBD())
            {
                return _remNegocios.ListarGrupoQuadroCampo(numeroSequencialDOcumento, codigoTipoDocumento, codSub);
            }
        }

        public List<GrupoQuadroCampo> ListarGrupoQuadroCampoMutacoes(long numeroSequencialDOcumento, Int32 codigoTipoDocumento, Int64 codSub)
        {
            using (new GerenciadorBD())
            {
                return _remNegocios.ListarGrupoQuadroCampoMutacoes(numeroSequencialDOcumento, codigoTipoDocumento, codSub);
            }
        }

        /// <summary>
        /// Returns nothing at this level. This four-argument overload differs from the next one
        /// only by numeroVersaoGrupoQuadroCampo, which sits between the document type and the group
        /// code.
        /// </summary>
        public void VerificarExistenciaDadosTabela(long numeroSequencialDocumento, Int32 codigoTipoDocumento, Int32 codigoGrupoQuadroCampo, Int32 codigoTipoGrupoQuadroCampo)
        {
            using (new GerenciadorBD())
            {
                _remNegocios.VerificarExistenciaDadosTabela(numeroSequencialDocumento, codigoTipoDocumento, codigoGrupoQuadroCampo, codigoTipoGrupoQuadroCampo);
            }
        }
        public void VerificarExistenciaDadosTabela(long numeroSequencialDocumento, Int32 codigoTipoDocumento, Int32 numeroVersaoGrupoQuadroCampo, Int32 codigoGrupoQuadroCampo, Int32 codigoTipoGrupoQuadroCampo)
        {
            using (new GerenciadorBD())
            {
                _remNegocios.VerificarExistenciaDadosTabela(numeroSequencialDocumento, codigoTipoDocumento, numeroVersaoGrupoQuadroCampo, codigoGrupoQuadroCampo, codigoTipoGrupoQuadroCampo);
            }
        }

        /// <summary>
        /// Detalhar justificativa
        /// </summary>
        public JustificativaFaltaInformacao Selecionar(JustificativaFaltaInformacao rem)
        {
            using (new GerenciadorBD())
            {
                // Passes the given entity to the business object and returns whatever instance it
                // produces.
                return _remNegocios.Selecionar(rem);
            }
        }

        public IList<JustificativaFaltaInformacao> ListarJustificativas()
        {
            using (new GerenciadorBD())
            {
                return _remNegocios.ListarJustificativas();
            }
        }

        #endregion

        public override void ExportarXml(string caminhoArquivo)
        {
            // The export path is passed through unchanged inside a GerenciadorBD scope.
            using (new GerenciadorBD())
            {
                _remNegocios.ExportarXml(caminhoArquivo);
            }
        }

        /// <summary>
        /// parametros arrives as an array and is passed on as that same array, so the business
        /// object sees the caller's extra arguments in their original order.
        /// </summary>
        public override object ImportarXml(string caminhoArquivo, params object[] parametros)
        {
            using (new GerenciadorBD())
            {
                return _remNegocios.ImportarXml(caminhoArquivo, parametros);
            }
        }

        /// <summary>
        /// Imports for the given document number, which is passed explicitly rather than taken from
        /// the one held by the business object.
        /// </summary>
        public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
        {
            using (new GerenciadorBD())
            {
                return _remNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
            }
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
