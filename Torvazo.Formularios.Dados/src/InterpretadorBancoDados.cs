/*
 * Declares InterpretadorBancoDados with two public constructors: one takes a Database, and the
 * other also takes a bancoWeb flag.
 */
using System.Data.SqlClient;
using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados
{
    public class InterpretadorBancoDados
    {
        public InterpretadorBancoDados(Database database)
        {
        }

        public InterpretadorBancoDados(Database database, bool bancoWeb)
        {
        }
    }
}
