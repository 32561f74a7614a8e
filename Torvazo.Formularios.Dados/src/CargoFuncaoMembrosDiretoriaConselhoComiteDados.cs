/*
 * Reads and writes rows of TFRECARG_FCAO_ADM_MEMB_CNSL. Each row ties a cargo to a document and,
 * optionally, to a diretoria/conselho/comite and to a member. Reading turns those foreign keys
 * into full entities through three helper data objects. The constructor builds those helpers over
 * this instance's Database. Every public method follows the same order: build the SQL text, call
 * CreateSqlStringCommand, attach the parameters with AddInParameter, execute, and then call
 * FecharConexao in a finally block. Salvar returns the key the database generated for the new row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torvazo.Formularios.Entidades;
using System.Data.Common;
using System.Data;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Dados
{
    public class CargoFuncaoMembrosDiretoriaConselhoComiteDados : DadosBase
    {
        /// <summary>
        /// Assinatura do assembly
        /// </summary>
        private const string ASSINATURA = "6EDB8234-D9D4-4c85-8116-04DB70412C39";
        /// <summary>
        /// Signatures passed to the constructors of the three helper data objects built below, one
        /// for each helper.
        /// </summary>
        private const string ASSINATURA_DOCUMENTO = "349A1B37-E5F2-407a-B2ED-883E1BE10504";
        private const string ASSINATURA_DIRETORIA = "6E07EE1C-47D8-4dd1-A65C-50DB710A4C21";
        private const string ASSINATURA_MEMBROS = "6EDB8234-D9D4-4c85-8116-04DB70412C39";

        /// <summary>
        /// Conexao
        /// </summary>
        private IDbConnection _conexao = null;

        //Dados
        DocumentoDados docDados;
        /// <summary>
        /// Helper data objects created once in the constructor and sharing this instance's
        /// Database. Listar and Selecionar call them while a reader is still open, to load the
        /// linked document, diretoria and member for each row.
        /// </summary>
        DiretoriaConselhoComiteDados diretoriaDados;
        MembrosDiretoriaConselhoComiteDados membrosDados;

        /// <summary>
        /// Indica que o objeto foi destruido
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Construtor de CargoFuncaoMembrosDiretoriaConselhoComiteDados
        /// </summary>
        /// <param name="database">Instancia do banco de dados</param>
        /// <param name="assinatura">Assinatura do assembly</param>
        public CargoFuncaoMembrosDiretoriaConselhoComiteDados(FerramentasSQL.Database database, string assinatura)
            : base(database, assinatura)
        {
            // The base constructor has already run with the given signature at this point. On a
            // mismatch this throws before any helper is created.
            if (ASSINATURA != assinatura)
            {
                throw new Exception("Assinatura de assembly inválida!");
            }

            //Dados
            this.docDados = new DocumentoDados(this.Database, ASSINATURA_DOCUMENTO);
            this.diretoriaDados = new DiretoriaConselhoComiteDados(this.Database, ASSINATURA_DIRETORIA);
            this.membrosDados = new MembrosDiretoriaConselhoComiteDados(this.Database, ASSINATURA_MEMBROS);
        }

        /// <summary>
        /// Inserts one row and returns the key the database generated for it. cargo.Documento,
        /// cargo.DiretoriaConselhoComite and cargo.MembrosDiretoria must all be set. Their numbers
        /// are read without checks, so a null one raises NullReferenceException before the insert
        /// executes.
        /// </summary>
        public int Salvar(CargoFuncaoMembrosDiretoriaConselhoComite cargo)
        {
            int codCargo = 0;

            // This check sits outside the try, so a null argument throws without reaching the
            // finally that calls FecharConexao.
            if (cargo == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder mensagemSQL = new StringBuilder();
                // COD_CARG_FCAO is not in the column list. Its value is produced by the database
                // and read back after the insert.
                mensagemSQL.Append(" INSERT INTO TFRECARG_FCAO_ADM_MEMB_CNSL ( ");
                mensagemSQL.Append(" DESC_CARG_FCAO, ");
                mensagemSQL.Append(" DATA_ELEI, ");
                mensagemSQL.Append(" DATA_POSS, ");
                mensagemSQL.Append(" PRZ_MAND, ");
                mensagemSQL.Append(" IND_ELTO_CTLR, ");
                mensagemSQL.Append(" IND_CARG_EXER_ADM, ");
                mensagemSQL.Append(" NUM_SEQ_DOCM, ");
                mensagemSQL.Append(" NUM_IDT_CNS, ");
                mensagemSQL.Append(" NUM_IDT_ADM ");
                mensagemSQL.Append(" ) VALUES ( ");
                mensagemSQL.Append(" @DESC_CARG_FCAO, ");
                mensagemSQL.Append(" @DATA_ELEI, ");
                mensagemSQL.Append(" @DATA_POSS, ");
                mensagemSQL.Append(" @PRZ_MAND, ");
                mensagemSQL.Append(" @IND_ELTO_CTLR, ");
                mensagemSQL.Append(" @IND_CARG_EXER_ADM, ");
                mensagemSQL.Append(" @NUM_SEQ_DOCM, ");
                mensagemSQL.Append(" @NUM_IDT_CNS, ");
                mensagemSQL.Append(" @NUM_IDT_ADM ");
                mensagemSQL.Append(" ) ");

                Database.CreateSqlStringCommand(mensagemSQL.ToString());

                Database.AddInParameter("@DESC_CARG_FCAO", cargo.DescricaoCargoFuncao);
                Database.AddInParameter("@DATA_ELEI", cargo.DataEleicao);
                Database.AddInParameter("@DATA_POSS", cargo.DataPosse);
                Database.AddInParameter("@PRZ_MAND", cargo.PrazoMandato);
                Database.AddInParameter("@IND_ELTO_CTLR", cargo.EleitoPeloControlador);
                Database.AddInParameter("@IND_CARG_EXER_ADM", cargo.IsCargoFuncaoExercidaPeloAdm);
                Database.AddInParameter("@NUM_SEQ_DOCM", cargo.Documento.NumeroSequencialDocumento);
                Database.AddInParameter("@NUM_IDT_CNS", cargo.DiretoriaConselhoComite.NumeroDiretoriaConselhoComite);
                Database.AddInParameter("@NUM_IDT_ADM", cargo.MembrosDiretoria.NumeroMembroDiretoria);

                Database.ExecuteNonQuery();

                // @@Identity returns the last identity value generated in the current session, so
                // it must run right after ExecuteNonQuery and before any other insert. For
                // example, if the insert generated 57, ExecuteScalar yields 57 and Salvar returns
                // 57.
                Database.CreateSqlStringCommand("Select @@Identity");

                // The scalar is converted to text and then parsed, so a key above int.MaxValue
                // throws OverflowException.
                codCargo = int.Parse(Database.ExecuteScalar().ToString());
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Runs after success and after a rethrown failure alike.
                this.FecharConexao();
            }

            return codCargo;
        }

        /// <summary>
        /// Returns every row of the table with no filter and no ORDER BY, so rows come in whatever
        /// order the database returns them. Each row can trigger up to three further selects
        /// through the helpers. The list is created once the reader opens, so an empty table yields
        /// an empty list.
        /// </summary>
        public IList<CargoFuncaoMembrosDiretoriaConselhoComite> Listar()
        {
            IList<CargoFuncaoMembrosDiretoriaConselhoComite> lista = null;

            CargoFuncaoMembrosDiretoriaConselhoComite cargo = null;

            try
            {
                StringBuilder mensagemSQL = new StringBuilder();
                mensagemSQL.Append(" SELECT ");
                mensagemSQL.Append(" DESC_CARG_FCAO, ");
                mensagemSQL.Append(" DATA_ELEI, ");
                mensagemSQL.Append(" DATA_POSS, ");
                mensagemSQL.Append(" PRZ_MAND, ");
                mensagemSQL.Append(" IND_ELTO_CTLR, ");
                mensagemSQL.Append(" COD_CARG_FCAO,  ");
                mensagemSQL.Append(" IND_CARG_EXER_ADM, ");
                mensagemSQL.Append(" NUM_SEQ_DOCM, ");
                mensagemSQL.Append(" NUM_IDT_CNS, ");
                mensagemSQL.Append(" NUM_IDT_ADM ");
                mensagemSQL.Append(" FROM TFRECARG_FCAO_ADM_MEMB_CNSL ");

                Database.CreateSqlStringCommand(mensagemSQL.ToString());

                using (IDataReader dr = Database.ExecuteReader())
                {
                    lista = new List<CargoFuncaoMembrosDiretoriaConselhoComite>();

                    while (dr.Read())
                    {
                        cargo = new CargoFuncaoMembrosDiretoriaConselhoComite();

                        // Loads the full Documento through docDados on the shared Database while
                        // this reader is still open.
                        if (dr["NUM_SEQ_DOCM"] != null)
                        {
                            //Required
                            cargo.Documento = docDados.Selecionar(long.Parse(dr["NUM_SEQ_DOCM"].ToString()));
                        }
                        if (dr["DESC_CARG_FCAO"] != null)
                        {
                            cargo.DescricaoCargoFuncao = dr["DESC_CARG_FCAO"].ToString(); 
                        }
                        if (dr["DATA_ELEI"] != null)
                        {
                            // DBNull.Value.ToString() is an empty string, so a NULL date becomes
                            // DateTime.MinValue instead of reaching DateTime.Parse. Any other text
                            // is parsed with Entidades.Idioma.Cultura.
                            if (String.IsNullOrEmpty(dr["DATA_ELEI"].ToString()))
                                cargo.DataEleicao = DateTime.MinValue;
                            else
                                cargo.DataEleicao = DateTime.Parse(dr["DATA_ELEI"].ToString(), Entidades.Idioma.Cultura);
                        }
                        if (dr["DATA_POSS"] != null)
                        {
                            if (String.IsNullOrEmpty(dr["DATA_POSS"].ToString()))
                                cargo.DataPosse= DateTime.MinValue;
                            else
                                cargo.DataPosse= DateTime.Parse(dr["DATA_POSS"].ToString(), Entidades.Idioma.Cultura);
                        }
                        if (dr["PRZ_MAND"] != null)
                        {
                            cargo.PrazoMandato = dr["PRZ_MAND"].ToString(); 
                        }
                        if (dr["IND_ELTO_CTLR"] != null)
                        {
                            // This is parsed as an int from the column text, while
                            // IND_CARG_EXER_ADM below is parsed as a bool.
                            cargo.EleitoPeloControlador = int.Parse(dr["IND_ELTO_CTLR"].ToString());
                        }
                        if (dr["COD_CARG_FCAO"] != null)
                        {
                            cargo.CodCargoFuncao = int.Parse(dr["COD_CARG_FCAO"].ToString());
                        }
                        if (dr["IND_CARG_EXER_ADM"] != null)
                        {
                            // bool.Parse accepts only "True" or "False", ignoring case and
                            // surrounding white space. A boolean column value prints in that form,
                            // but text such as "1" throws FormatException.
                            cargo.IsCargoFuncaoExercidaPeloAdm = bool.Parse(dr["IND_CARG_EXER_ADM"].ToString());
                        }

                        /************************************************************************
                         * Os dois objetos abaixo são opcionais
                         * 
                         * É necessários verificar se eler são nulos para popular com null os objetos da entidade
                         * **********************************************************************/
                        if (dr["NUM_IDT_CNS"] != DBNull.Value)
                        {
                            // The DBNull check leaves these optional links null when the
                            // column is NULL.
                            cargo.DiretoriaConselhoComite = diretoriaDados.Selecionar(int.Parse(dr["NUM_IDT_CNS"].ToString()));
                        }
                        if (dr["NUM_IDT_ADM"] != DBNull.Value)
                        {
                            cargo.MembrosDiretoria = membrosDados.Selecionar(int.Parse(dr["NUM_IDT_ADM"].ToString()));
                        }

                        // Each row becomes a new entity, appended in reader order.
                        lista.Add(cargo);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }

            return lista;
        }

        /// <summary>
        /// Uses the same column list and mapping as Listar, narrowed to one COD_CARG_FCAO. Returns
        /// null when no row matches. When a column changes, update both mappings together.
        /// </summary>
        public CargoFuncaoMembrosDiretoriaConselhoComite Selecionar(int codCargo)
        {
            CargoFuncaoMembrosDiretoriaConselhoComite cargo = null;

            try
            {
                StringBuilder mensagemSQL = new StringBuilder();
                mensagemSQL.Append(" SELECT ");
                mensagemSQL.Append(" DESC_CARG_FCAO, ");
                mensagemSQL.Append(" DATA_ELEI, ");
                mensagemSQL.Append(" DATA_POSS, ");
                mensagemSQL.Append(" PRZ_MAND, ");
                mensagemSQL.Append(" IND_ELTO_CTLR, ");
                mensagemSQL.Append(" COD_CARG_FCAO,  ");
                mensagemSQL.Append(" IND_CARG_EXER_ADM, ");
                mensagemSQL.Append(" NUM_SEQ_DOCM, ");
                mensagemSQL.Append(" NUM_IDT_CNS, ");
                mensagemSQL.Append(" NUM_IDT_ADM ");
                mensagemSQL.Append(" FROM TFRECARG_FCAO_ADM_MEMB_CNSL ");
                mensagemSQL.Append(" WHERE COD_CARG_FCAO = @codCargo");

                Database.CreateSqlStringCommand(mensagemSQL.ToString());

                Database.AddInParameter("@codCargo", codCargo);

                using (IDataReader dr = Database.ExecuteReader())
                {
                    // Only the first row is read, and any further rows are ignored.
                    if (dr.Read())
                    {
                        cargo = new CargoFuncaoMembrosDiretoriaConselhoComite();

                        if (dr["NUM_SEQ_DOCM"] != null)
                        {
                            //Required
                            cargo.Documento = docDados.Selecionar(long.Parse(dr["NUM_SEQ_DOCM"].ToString()));
                        }
                        if (dr["DESC_CARG_FCAO"] != null)
                        {
                            cargo.DescricaoCargoFuncao = dr["DESC_CARG_FCAO"].ToString(); 
                        }
                        if (dr["DATA_ELEI"] != null)
                        {
                            if (String.IsNullOrEmpty(dr["DATA_ELEI"].ToString()))
                                cargo.DataEleicao = DateTime.MinValue;
                            else
                                cargo.DataEleicao = DateTime.Parse(dr["DATA_ELEI"].ToString(), Entidades.Idioma.Cultura);
                        }
                        if (dr["DATA_POSS"] != null)
                        {
                            if (String.IsNullOrEmpty(dr["DATA_POSS"].ToString()))
                                cargo.DataPosse = DateTime.MinValue;
                            else
                                cargo.DataPosse = DateTime.Parse(dr["DATA_POSS"].ToString(), Entidades.Idioma.Cultura);
                        }
                        if (dr["PRZ_MAND"] != null)
                        {
                            cargo.PrazoMandato = dr["PRZ_MAND"].ToString(); 
                        }
                        if (dr["IND_ELTO_CTLR"] != null)
                        {
                            cargo.EleitoPeloControlador = int.Parse(dr["IND_ELTO_CTLR"].ToString());
                        }
                        if (dr["COD_CARG_FCAO"] != null)
                        {
                            cargo.CodCargoFuncao = int.Parse(dr["COD_CARG_FCAO"].ToString());
                        }
                        if (dr["IND_CARG_EXER_ADM"] != null)
                        {
                            cargo.IsCargoFuncaoExercidaPeloAdm = bool.Parse(dr["IND_CARG_EXER_ADM"].ToString());
                        }

                        /************************************************************************
                        * Os dois objetos abaixo são opcionais
                        * 
                        * É necessários verificar se eler são nulos para popular com null os objetos da entidade
                        * **********************************************************************/
                        if (dr["NUM_IDT_CNS"] != DBNull.Value)
                        {
                            cargo.DiretoriaConselhoComite = diretoriaDados.Selecionar(int.Parse(dr["NUM_IDT_CNS"].ToString()));
                        }
                        if (dr["NUM_IDT_ADM"] != DBNull.Value)
                        {
                            cargo.MembrosDiretoria = membrosDados.Selecionar(int.Parse(dr["NUM_IDT_ADM"].ToString()));
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }

            return cargo;
        }

        /// <summary>
        /// Rewrites the data columns of the row whose COD_CARG_FCAO and NUM_SEQ_DOCM both come from
        /// cargo. NUM_SEQ_DOCM appears only in the WHERE clause, so an update cannot move a cargo
        /// to another document. When no row matches both keys, nothing changes and no error is
        /// raised, because the affected-row count is not checked.
        /// </summary>
        public void Atualizar(CargoFuncaoMembrosDiretoriaConselhoComite cargo, CargoFuncaoMembrosDiretoriaConselhoComite cargoAnterior)
        {
            if (cargo == null || cargoAnterior == null)
            {
                throw new Exception("Parâmetro não pode ser nulo!");
            }

            try
            {
                StringBuilder mensagemSQL = new StringBuilder();
                mensagemSQL.Append(" UPDATE TFRECARG_FCAO_ADM_MEMB_CNSL SET ");
                mensagemSQL.Append(" DESC_CARG_FCAO = @DESC_CARG_FCAO, ");
                mensagemSQL.Append(" DATA_ELEI = @DATA_ELEI, ");
                mensagemSQL.Append(" DATA_POSS = @DATA_POSS, ");
                mensagemSQL.Append(" PRZ_MAND = @PRZ_MAND, ");
                mensagemSQL.Append(" IND_ELTO_CTLR = @IND_ELTO_CTLR, ");
                mensagemSQL.Append(" IND_CARG_EXER_ADM = @IND_CARG_EXER_ADM, ");
                mensagemSQL.Append(" NUM_IDT_CNS = @NUM_IDT_CNS, ");
                mensagemSQL.Append(" NUM_IDT_ADM = @NUM_IDT_ADM ");
                mensagemSQL.Append(" WHERE COD_CARG_FCAO = @COD_CARG_FCAO AND NUM_SEQ_DOCM = @NUM_SEQ_DOCM");

                Database.CreateSqlStringCommand(mensagemSQL.ToString());

                Database.AddInParameter("@DESC_CARG_FCAO", cargo.DescricaoCargoFuncao);
                Database.AddInParameter("@DATA_ELEI", cargo.DataEleicao);
                Database.AddInParameter("@DATA_POSS", cargo.DataPosse);
                Database.AddInParameter("@PRZ_MAND", cargo.PrazoMandato);
                Database.AddInParameter("@IND_ELTO_CTLR", cargo.EleitoPeloControlador);
                Database.AddInParameter("@IND_CARG_EXER_ADM", cargo.IsCargoFuncaoExercidaPeloAdm);
                // cargo.DiretoriaConselhoComite, cargo.MembrosDiretoria and cargo.Documento must
                // be non-null here. A null one raises NullReferenceException before the update
                // runs.
                Database.AddInParameter("@NUM_IDT_CNS", cargo.DiretoriaConselhoComite.NumeroDiretoriaConselhoComite);
                Database.AddInParameter("@NUM_IDT_ADM", cargo.MembrosDiretoria.NumeroMembroDiretoria);
                Database.AddInParameter("@COD_CARG_FCAO", cargo.CodCargoFuncao);
                Database.AddInParameter("@NUM_SEQ_DOCM", cargo.Documento.NumeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Deletes only the cargo that matches both the document and the code. A code that belongs
        /// to another document deletes nothing.
        /// </summary>
        public void Excluir(int codCargo, long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder mensagemSQL = new StringBuilder();

                mensagemSQL.Append(" DELETE FROM TFRECARG_FCAO_ADM_MEMB_CNSL ");
                mensagemSQL.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");
                mensagemSQL.Append(" AND COD_CARG_FCAO = @codCargo");

                Database.CreateSqlStringCommand(mensagemSQL.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);
                Database.AddInParameter("@codCargo", codCargo);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Deletes every cargo of the document. For example, document 10 with three cargos loses
        /// all three rows in one statement.
        /// </summary>
        public void Excluir(long numeroSequencialDocumento)
        {
            try
            {
                StringBuilder mensagemSQL = new StringBuilder();

                mensagemSQL.Append(" DELETE FROM TFRECARG_FCAO_ADM_MEMB_CNSL ");
                mensagemSQL.Append(" WHERE NUM_SEQ_DOCM = @NumeroSequencialDocumento");

                Database.CreateSqlStringCommand(mensagemSQL.ToString());

                Database.AddInParameter("@NumeroSequencialDocumento", numeroSequencialDocumento);

                Database.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.FecharConexao();
            }
        }

        /// <summary>
        /// Fecha a conexao
        /// </summary>
        private void FecharConexao()
        {
            // Closes _conexao only when it is set and not already Closed, so repeated calls do not
            // call Close again.
            if (_conexao != null)
                if (this._conexao.State != ConnectionState.Closed) this._conexao.Close();
        }

        /// <summary>
        /// Realiza a liberacao de todos os objetos utilizados
        /// </summary>
        /// <param name="disposing">liberar os recursos</param>
        protected override void Dispose(bool disposing)
        {

            // Closing happens only when disposing is true. base.Dispose sits in the finally, so it
            // runs even if closing throws.
            try
            {
                if (this._isDisposed == false)
                {

                    if (disposing == true)
                    {
                        // Fechar a conexao em caso de logoff pelo dispose
                        this.FecharConexao();
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // invoca o metodo Dispose da base
                base.Dispose(disposing);

            }
        }
    }
}
