/*
 * Serves the form for the person responsible for answering questions by forwarding to one
 * ResponsavelEsclarecimentoDuvidasNegocios. The constructor builds it from nothing, a sequence
 * number or a Documento. Name, DDD, telephone and e-mail are set and read one at a time through
 * Atribuir/Retornar pairs that go straight to the business object. Salvar takes no argument, so it
 * saves whatever those setters left on the business object. Selecionar, Salvar, Excluir, the XML
 * members and VerificarErros run inside a GerenciadorBD scope.
 */
using System;
using System.Collections.Generic;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    /// <summary>
    /// Overrides the XML and VerificarErros members of GerenciadorBase.
    /// </summary>
    public class ResponsavelEsclarecimentoDuvidasGerenciador : GerenciadorBase
    {
        #region Atributos
            /// <summary>
            /// Holds every value set through the Atribuir methods, so Retornar and Salvar see them
            /// as long as this manager lives.
            /// </summary>
            ResponsavelEsclarecimentoDuvidasNegocios _responsavelNegocios;
        #endregion

        #region Propriedades

            /// <summary>
            /// Read-only here; the flag can only change inside the business object.
            /// </summary>
            public bool HouveAlteracao
            {
                get
                {
                    return this._responsavelNegocios.HouveAlteracao;
                }
            }

            public bool CarregamentoInicial
            {
                get
                {
                    return this._responsavelNegocios.CarregamentoInicial;
                }
                set
                {
                    this._responsavelNegocios.CarregamentoInicial = value;
                }
            }

        #endregion

        #region Métodos

            public ResponsavelEsclarecimentoDuvidasGerenciador()
            {
                using (new GerenciadorBD())
                {
                    this._responsavelNegocios = new ResponsavelEsclarecimentoDuvidasNegocios();
                }
            }

            public ResponsavelEsclarecimentoDuvidasGerenciador(long numeroSequencialDocumento)
            {
                using (new GerenciadorBD())
                {
                    this._responsavelNegocios = new ResponsavelEsclarecimentoDuvidasNegocios(numeroSequencialDocumento);
                }
            }

            /// <summary>
            /// Reads NumeroSequencialDocumento, so a null documento throws NullReferenceException
            /// before the business object is created.
            /// </summary>
            public ResponsavelEsclarecimentoDuvidasGerenciador(Documento documento)
            {
                using (new GerenciadorBD())
                {
                    this._responsavelNegocios = new ResponsavelEsclarecimentoDuvidasNegocios(documento.NumeroSequencialDocumento);
                }
            }

            /// <summary>
            /// No TransactionScope or commit call surrounds the save; only a GerenciadorBD scope is
            /// opened. Values must be assigned through the Atribuir methods before this call to be
            /// included.
            /// </summary>
            public void Salvar()
            {
                using (new GerenciadorBD())
                {
                    _responsavelNegocios.Salvar();
                }
            }

            /// <summary>
            /// Unlike the content-responsible manager, deletes by passing the whole entity.
            /// </summary>
            public void Excluir(ResponsavelEsclarecimentoDuvidas responsavel)
            {
                using (new GerenciadorBD())
                {
                    _responsavelNegocios.Excluir(responsavel);
                }
            }

            /// <summary>
            /// Each Atribuir stores its value on the business object at once, with no checking in
            /// this class.
            /// </summary>
            public void AtribuirNomeResponsavel(string nomeResponsavel)
            {
                this._responsavelNegocios.AtribuirNomeResponsavel(nomeResponsavel);
            }
            public void AtribuirDddResponsavelEsclarecimentoDuvidas(string dddResponsavel)
            {
                this._responsavelNegocios.AtribuirDddResponsavelEsclarecimentoDuvidas(dddResponsavel);
            }
            public void AtribuirTelefoneResponsavelEsclarecimentoDuvidas(string valor)
            {
                this._responsavelNegocios.AtribuirTelefoneResponsavelEsclarecimentoDuvidas(valor);
            }
            public void AtribuirEmailResponsavelEsclarecimentoDuvidas(string valor)
            {
                this._responsavelNegocios.AtribuirEmailResponsavelEsclarecimentoDuvidas(valor);
            }
            /// <summary>
            /// Each Retornar reads the current value from the business object, reflecting the last
            /// Atribuir call or whatever the business object loaded.
            /// </summary>
            public string RetornarNomeResponsavel()
            {
                return this._responsavelNegocios.RetornarNomeResponsavel();
            }
            public string RetornarDddResponsavelEsclarecimentoDuvidas()
            {
                return this._responsavelNegocios.RetornarDddResponsavelEsclarecimentoDuvidas();
            }
            public string RetornarTelefoneResponsavelEsclarecimentoDuvidas()
            {
                return this._responsavelNegocios.RetornarTelefoneResponsavelEsclarecimentoDuvidas();
            }
            public string RetornarEmailResponsavelEsclarecimentoDuvidas()
            {
                return this._responsavelNegocios.RetornarEmailResponsavelEsclarecimentoDuvidas();
            }
    
            /// <summary>
            /// Uses the number passed in, which may differ from the one given to the constructor.
            /// </summary>
            public ResponsavelEsclarecimentoDuvidas Selecionar(long numSeqDocm)
            {
                using (new GerenciadorBD())
                {
                    return _responsavelNegocios.Selecionar(numSeqDocm);
                }
            }

            /// <summary>
            /// Forwarded without a GerenciadorBD scope.
            /// </summary>
            public void Atualizar(ResponsavelEsclarecimentoDuvidas responsavel)
            {
                this._responsavelNegocios.Atualizar(responsavel);
            }

            public override void ExportarXml(string caminhoArquivo)
            {
                using (new GerenciadorBD())
                {
                    this._responsavelNegocios.ExportarXml(caminhoArquivo);
                }
            }

            public override object ImportarXml(string caminhoArquivo, params object[] parametros)
            {
                using (new GerenciadorBD())
                {
                    return this._responsavelNegocios.ImportarXml(caminhoArquivo, parametros);
                }
            }

            public override object ImportarXmlQuadro(string caminhoArquivo, long numeroSequencialDocto)
            {
                using (new GerenciadorBD())
                {
                    return this._responsavelNegocios.ImportarXmlQuadro(caminhoArquivo, numeroSequencialDocto);
                }
            }
            /// <summary>
            /// Returns the business layer's Validador list unchanged.
            /// </summary>
            public override IList<Validador> VerificarErros()
            {
                using (new GerenciadorBD())
                {
                    return this._responsavelNegocios.VerificarErros();
                }
            }

            public override object ImportarXmlQuadroITRDFP(string caminhoArquivo, string FormularioAbrir, long numeroSequencialDocto)
            {
                throw new NotImplementedException();
            }
        #endregion
    }
}
