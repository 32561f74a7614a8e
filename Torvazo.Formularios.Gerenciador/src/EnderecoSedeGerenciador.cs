/*
 * Wraps one EnderecoSedeNegocios instance so callers can assign, list, save, and export or import
 * EnderecoSede records of one document through XML. Each constructor creates the single negocios
 * object that every later call uses, so addresses handed to AtribuirListaEnderecos stay on that
 * object for later calls such as Salvar. Most calls run inside a using GerenciadorBD scope that is
 * disposed when the call returns or throws. The parameterless constructor and
 * AtribuirListaEnderecos run without that scope, and the class does not derive from
 * GerenciadorBase.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;

namespace Torvazo.Formularios.Gerenciador
{
    public class EnderecoSedeGerenciador
    {
        private EnderecoSedeNegocios _enderecoSedeNegocios;

        public EnderecoSedeGerenciador()
        {
            this._enderecoSedeNegocios = new EnderecoSedeNegocios();
        }

        public EnderecoSedeGerenciador(long sequencialDocumento)
        {
            using ( new GerenciadorBD() )
            {
                this._enderecoSedeNegocios = new EnderecoSedeNegocios( sequencialDocumento ); 
            }
        }

        public EnderecoSedeGerenciador(Documento documento)
        {
            using ( new GerenciadorBD() )
            {
                this._enderecoSedeNegocios = new EnderecoSedeNegocios( documento.NumeroSequencialDocumento ); 
            }
        }

        public void Salvar()
        {
            try
            {
                using ( new GerenciadorBD() )
                {
                    // TransactionScopeOption.Required joins an ambient transaction if one exists
                    // and otherwise starts a new one. Because this scope is nested inside the
                    // GerenciadorBD scope, it is disposed first.
                    using ( TransactionScope transacao = new TransactionScope( TransactionScopeOption.Required ) )
                    {
                        this._enderecoSedeNegocios.Salvar();

                        // Complete is reached only when Salvar returns normally. If Salvar throws,
                        // the scope is disposed without Complete and its transaction is rolled
                        // back, and the exception propagates through the catch unchanged.
                        transacao.Complete();
                    }
                }
            }
            catch ( Exception )
            {
                throw;
            }
        }

        public void AtribuirListaEnderecos( IList<EnderecoSede> listEnderecoSede )
        {
            this._enderecoSedeNegocios.AtribuirListaEnderecos( listEnderecoSede );
        }

        public IList<EnderecoSede> ListaEnderecos(long numeroSequencialDocumento)
        {
            using ( new GerenciadorBD() )
            {
                return this._enderecoSedeNegocios.ListaEnderecos( numeroSequencialDocumento );
            }
        }

        public List<EnderecoSede> EnderecoSedeLista(long numeroSequencialDocumento)
        {
            using ( new GerenciadorBD() )
            {
                return this._enderecoSedeNegocios.ListaEnderecos( numeroSequencialDocumento );
            }
        }

        public void ExportarXml(string caminhoTemporarios)
        {
            using ( new GerenciadorBD() )
            {
                this._enderecoSedeNegocios.ExportarXml( caminhoTemporarios ); 
            }
        }

        public void ImportarXml(string caminhoTemporarios, object documentoId)
        {
            using ( new GerenciadorBD() )
            {
                this._enderecoSedeNegocios.ImportarXml( caminhoTemporarios, documentoId ); 
            }
        }

        public void ImportarXmlQuadro( string caminhoArquivo, long numeroSequencialDocto )
        {
            using ( new GerenciadorBD() )
            {
                this._enderecoSedeNegocios.ImportarXmlQuadro( caminhoArquivo, numeroSequencialDocto ); 
            }
        }
    }
}
