/*
 * Runs a fixed series of checks over the loaded _documento and turns each failure into a Validador
 * entry, so the exception does not leave the method. Each check hands a value read from _documento
 * to an Atribuir setter, either on this class or on a helper business object, and any exception
 * thrown becomes an Erro entry with origin Documento. Every check has its own try, so a failure is
 * recorded and the next check still runs, and one call can report several problems. Some checks
 * run only for certain CodigoTipoDocumento values. A few helper objects are built outside any try,
 * so exceptions from them still leave the method.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Negocios.Interfaces;
using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Negocios
{
    public partial class DocumentoNegocios : NegociosBase, IDocumentoNegocios
    {
        /// <summary>
        /// Verifica se existe algum erro nos dados referente ao assunto  
        /// </summary>
        public override IList<Validador> VerificarErros()
        {
            // Holds one Validador for each failed check, in the order the checks run. The list is
            // returned at the end even when every check passed, and in that case it is empty.
            IList<Validador> listValidador = new List<Validador>();
            // Every catch block shares this variable. Each catch gives it a new Validador before
            // adding it, so entries already in the list are never changed by a later failure.
            Validador entidadeValidador = null;

            // The first check formats the reference date with the standard "u" sortable pattern,
            // which does not depend on culture, and passes that string to the setter. The setter
            // is expected to throw one of the caught exception types when it rejects the value.
            try
            {
                //Verifica os erros referentes a Documento
                if (_documento.CodigoTipoDocumento == TipoDocumentos.Anual.GetHashCode())
                {
                    // The flag is true only when the type code equals the Anual member's
                    // GetHashCode value. Example: an Anual document calls the setter with true.
                    // Every other type, including the ones handled further down, takes the else
                    // branch.
                    AtribuirDataReferenciaDocumento(_documento.DataReferenciaDocumento.ToString("u"), true);
                }
                else
                {
                    // The non-annual path gets the same "u" string with false. A failure here is
                    // recorded with origin Documento, just like on the annual path.
                    AtribuirDataReferenciaDocumento(_documento.DataReferenciaDocumento.ToString("u"), false);
                }
            }
            catch (TamanhoInvalidoExcecao tie)
            {
                // Each catch block builds a Validador with the exception message and the origin
                // "Documento". The type is Erro even when the exception is a
                // ValorInvalidoExcecao or a plain Exception, so callers cannot tell the exception
                // class from TipoExcecao.
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = tie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (ValorInvalidoExcecao vie)
            {
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = vie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (Exception ex)
            {

                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = ex.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }

            // The currency-scale code is passed exactly as stored. If the setter rejects it, one
            // Erro entry is added and execution goes on to the quantity scale.
            try
            {
                AtribuirEscalaMoeda(_documento.CodigoEscalaMoeda);
            }
            catch (TamanhoInvalidoExcecao tie)
            {
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = tie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (ValorInvalidoExcecao vie)
            {
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = vie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (Exception ex)
            {

                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = ex.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }

            // The quantity-scale code follows the same pattern. Because each Atribuir call has its
            // own try, a rejected currency scale above cannot stop this check from running.
            try
            {
                AtribuirEscalaQuantidade(_documento.CodigoEscalaQuantidade);
            }
            catch (TamanhoInvalidoExcecao tie)
            {
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = tie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (ValorInvalidoExcecao vie)
            {
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = vie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (Exception ex)
            {

                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = ex.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }

            // Checks the currency code. Catch order matters in every block: C# requires the two
            // specific exception types to be caught before Exception. Otherwise the later clauses
            // would be unreachable and the code would not compile.
            try
            {
                AtribuirMoeda(_documento.CodigoMoeda);
            }
            catch (TamanhoInvalidoExcecao tie)
            {
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = tie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (ValorInvalidoExcecao vie)
            {
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = vie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (Exception ex)
            {

                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = ex.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }

            // A version number above 1 must come with at least one reason. Example:
            // NumeroVersaoDocumento 2 with an empty MotivosReapresentacaoDocumento throws, and the
            // general catch records the key PREENCHER_MOTIVOS_REAPRESENTACAO. Version 1 or lower
            // skips the count entirely. If the version is above 1 and the collection is null,
            // reading Count throws NullReferenceException, which the general catch also records.
            try
            {
                if (_documento.NumeroVersaoDocumento > 1)
                {
                    if (_documento.MotivosReapresentacaoDocumento.Count <= 0)
                    {
                        // A plain Exception carries the message key, so only the last catch clause
                        // handles it, and the key itself becomes MensagemExcecao.
                        throw new Exception("PREENCHER_MOTIVOS_REAPRESENTACAO");
                    }
                }
            }
            catch (TamanhoInvalidoExcecao tie)
            {
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = tie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (ValorInvalidoExcecao vie)
            {
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = vie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (Exception ex)
            {

                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = ex.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }

            try
            {
                int i = 0;
                while (i < _documento.MotivosReapresentacaoDocumento.Count)
                {

                    i++;
                }
            }
            catch (TamanhoInvalidoExcecao tie)
            {
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = tie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (ValorInvalidoExcecao vie)
            {
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = vie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (Exception ex)
            {

                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = ex.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }

            // The reapresentation requirement number goes to the setter unchanged. The setter
            // decides what is valid, and its exceptions become entries like those of every other
            // check.
            try
            {
                AtribuirNumeroExigenciaReapresentacaoNorrovio(_documento.NumeroExigenciaReapresentacaoNorrovio);
            }
            catch (TamanhoInvalidoExcecao tie)
            {
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = tie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (ValorInvalidoExcecao vie)
            {
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = vie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (Exception ex)
            {

                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = ex.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }

            try
            {
                // CompanhiaAberta is cast to RegistroNorrovio. If the object is another type, the cast
                // throws InvalidCastException, which the general catch records as a message. If
                // the object is null, the property access throws, with the same result.
                AtribuirRegistroNorrovio(((RegistroNorrovio)_documento.CompanhiaAberta).NumeroSequencialRegistroNorrovio);
            }
            catch (TamanhoInvalidoExcecao tie)
            {
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = tie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (ValorInvalidoExcecao vie)
            {
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = vie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (Exception ex)
            {

                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = ex.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }

            // Checks the presentation-type code. This check runs for every document type, unlike
            // the date and criterion checks further down.
            try
            {
                AtribuirTipoApresentacao(_documento.CodigoTipoApresentacao);
            }
            catch (TamanhoInvalidoExcecao tie)
            {
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = tie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (ValorInvalidoExcecao vie)
            {
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = vie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (Exception ex)
            {

                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = ex.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }

            // The type code is validated only here, after the first check has already branched on
            // the same code to choose the annual flag. A bad type code can therefore affect that
            // earlier call before it is reported here.
            try
            {
                AtribuirTipoDocumento(_documento.CodigoTipoDocumento);
            }
            catch (TamanhoInvalidoExcecao tie)
            {
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = tie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (ValorInvalidoExcecao vie)
            {
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = vie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (Exception ex)
            {

                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = ex.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }

            // The current version number goes to AtribuirVersaoAnteriorDocumento. It is the same
            // NumeroVersaoDocumento that the reason rule above compared with 1.
            try
            {
                AtribuirVersaoAnteriorDocumento(_documento.NumeroVersaoDocumento);
            }
            catch (TamanhoInvalidoExcecao tie)
            {
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = tie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (ValorInvalidoExcecao vie)
            {
                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = vie.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }
            catch (Exception ex)
            {

                entidadeValidador = new Validador();
                entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                entidadeValidador.MensagemExcecao = ex.Message;
                entidadeValidador.OrigemExcecao = "Documento";
                listValidador.Add(entidadeValidador);
            }

            // The fiscal-year date checks run only for DemonstracoesFinanceirasTrimestrais and
            // InformacoesIntermediarias. The match compares the stored code with each enum
            // member's GetHashCode value.
            if (_documento.CodigoTipoDocumento == TipoDocumentos.DemonstracoesFinanceirasTrimestrais.GetHashCode() || _documento.CodigoTipoDocumento == TipoDocumentos.InformacoesIntermediarias.GetHashCode())
            {
                // This helper is built and loaded outside any try. A failure here, including
                // Convert.ToInt32 throwing when the sequence number does not fit an int, leaves
                // VerificarErros with an exception. The entries collected so far are then not
                // returned.
                DatasExerciciosSociaisNegocios desNegocios = new DatasExerciciosSociaisNegocios(Convert.ToInt32(_documento.NumeroSequencialDocumento));
                // ListarDatas runs once, before any of the Retornar getters below. All of those
                // getters read from this same desNegocios instance.
                desNegocios.ListarDatas();
                // Each date setter receives its getter's result formatted by ToShortDateString.
                // That method follows the current thread culture, so the string the setter sees
                // depends on that culture. The start of the current fiscal year is checked first.
                try
                {
                    desNegocios.AtribuirDataInicioEmCurso(desNegocios.RetornarDataInicioEmCurso().ToShortDateString());
                }
                catch (TamanhoInvalidoExcecao tie)
                {
                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = tie.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
                catch (ValorInvalidoExcecao vie)
                {
                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = vie.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
                catch (Exception ex)
                {

                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = ex.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }

                // Checks the end of the current fiscal year. Because it has its own try, it can be
                // reported even when the start date above already failed.
                try
                {
                    desNegocios.AtribuirDataFimEmCurso(desNegocios.RetornarDataTerminoEmCurso().ToShortDateString());
                }
                catch (TamanhoInvalidoExcecao tie)
                {
                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = tie.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
                catch (ValorInvalidoExcecao vie)
                {
                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = vie.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
                catch (Exception ex)
                {

                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = ex.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }

                // Checks the start of the Ultimo period. If the getter throws inside the try, it
                // is caught just like a setter failure, so both produce the same kind of entry.
                try
                {
                    desNegocios.AtribuirDataInicioUltimo(desNegocios.RetornarDataInicioUltimoExSo().ToShortDateString());
                }
                catch (TamanhoInvalidoExcecao tie)
                {
                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = tie.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
                catch (ValorInvalidoExcecao vie)
                {
                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = vie.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
                catch (Exception ex)
                {

                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = ex.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }

                // The start and end of each period are separate checks, so a period with both
                // dates rejected adds two Validador objects.
                try
                {
                    desNegocios.AtribuirDataFimUltimo(desNegocios.RetornarDataTerminoUltimoExSo().ToShortDateString());
                }
                catch (TamanhoInvalidoExcecao tie)
                {
                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = tie.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
                catch (ValorInvalidoExcecao vie)
                {
                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = vie.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
                catch (Exception ex)
                {

                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = ex.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }

                // The Penultimo pair keeps the same start-then-end order, and entries appear in
                // the list in that order.
                try
                {
                    desNegocios.AtribuirDataInicioPenultimo(desNegocios.RetornarDataInicioPenultimoExSo().ToShortDateString());
                }
                catch (TamanhoInvalidoExcecao tie)
                {
                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = tie.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
                catch (ValorInvalidoExcecao vie)
                {
                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = vie.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
                catch (Exception ex)
                {

                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = ex.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }

                // A failure on the Penultimo end date is recorded whatever happened to its start
                // date.
                try
                {
                    desNegocios.AtribuirDataFimPenultimo(desNegocios.RetornarDataTerminoPenultimoExSo().ToShortDateString());
                }
                catch (TamanhoInvalidoExcecao tie)
                {
                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = tie.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
                catch (ValorInvalidoExcecao vie)
                {
                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = vie.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
                catch (Exception ex)
                {

                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = ex.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }

                // The Antepenultimo pair ends the date series. Together the pairs cover four
                // periods, each with a start and an end, so this section can add up to eight
                // entries.
                try
                {
                    desNegocios.AtribuirDataInicioAntepenultimo(desNegocios.RetornarDataInicioAntePenultimoExSo().ToShortDateString());
                }
                catch (TamanhoInvalidoExcecao tie)
                {
                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = tie.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
                catch (ValorInvalidoExcecao vie)
                {
                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = vie.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
                catch (Exception ex)
                {

                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = ex.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }

                try
                {
                    desNegocios.AtribuirDataFimAntepenultimo(desNegocios.RetornarDataTerminoAntePenultimoExSo().ToShortDateString());
                }
                catch (TamanhoInvalidoExcecao tie)
                {
                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = tie.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
                catch (ValorInvalidoExcecao vie)
                {
                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = vie.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
                catch (Exception ex)
                {

                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = ex.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }

                // The reference form is looked up outside any try. An exception from Selecionar
                // leaves the method instead of becoming an entry.
                FormularioReferenciaNegocios fnNegocios = new FormularioReferenciaNegocios();
                FormularioReferencia entFormularioReferencia = fnNegocios.Selecionar(_documento.NumeroSequencialDocumento);

                // A null result skips the last-accounting-information dates entirely. No entry is
                // added for the missing form.
                if (entFormularioReferencia != null)
                {
                    // The two extra dates are checked only when
                    // IndicadorExistenciaRegistroDistribuicaoPublica is true on the form found.
                    if (entFormularioReferencia.IndicadorExistenciaRegistroDistribuicaoPublica)
                    {
                        // The helper takes the document number and the fiscal-year number from
                        // desNegocios, which ListarDatas has already loaded by this point. Like
                        // desNegocios, it is built outside a try, so a constructor failure leaves
                        // the method.
                        DataUltimaInformacaoContabilNegocios diNegocios = new DataUltimaInformacaoContabilNegocios(Convert.ToInt32(_documento.NumeroSequencialDocumento), desNegocios.RetornarNumeroExercicioSocialEmCurso());
                        // The start date goes through the same ToShortDateString formatting as the
                        // fiscal-year dates, so the same culture dependence applies.
                        try
                        {
                            diNegocios.AtribuirDataInicio(diNegocios.RetornarDataInicio().ToShortDateString());
                        }
                        catch (TamanhoInvalidoExcecao tie)
                        {
                            entidadeValidador = new Validador();
                            entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                            entidadeValidador.MensagemExcecao = tie.Message;
                            entidadeValidador.OrigemExcecao = "Documento";
                            listValidador.Add(entidadeValidador);
                        }
                        catch (ValorInvalidoExcecao vie)
                        {
                            entidadeValidador = new Validador();
                            entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                            entidadeValidador.MensagemExcecao = vie.Message;
                            entidadeValidador.OrigemExcecao = "Documento";
                            listValidador.Add(entidadeValidador);
                        }
                        catch (Exception ex)
                        {

                            entidadeValidador = new Validador();
                            entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                            entidadeValidador.MensagemExcecao = ex.Message;
                            entidadeValidador.OrigemExcecao = "Documento";
                            listValidador.Add(entidadeValidador);
                        }

                        // The end date is checked on its own, so a rejected start and a rejected
                        // end give two separate entries.
                        try
                        {
                            diNegocios.AtribuirDataFim(diNegocios.RetornarDataFim().ToShortDateString());
                        }
                        catch (TamanhoInvalidoExcecao tie)
                        {
                            entidadeValidador = new Validador();
                            entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                            entidadeValidador.MensagemExcecao = tie.Message;
                            entidadeValidador.OrigemExcecao = "Documento";
                            listValidador.Add(entidadeValidador);
                        }
                        catch (ValorInvalidoExcecao vie)
                        {
                            entidadeValidador = new Validador();
                            entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                            entidadeValidador.MensagemExcecao = vie.Message;
                            entidadeValidador.OrigemExcecao = "Documento";
                            listValidador.Add(entidadeValidador);
                        }
                        catch (Exception ex)
                        {

                            entidadeValidador = new Validador();
                            entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                            entidadeValidador.MensagemExcecao = ex.Message;
                            entidadeValidador.OrigemExcecao = "Documento";
                            listValidador.Add(entidadeValidador);
                        }
                    }
                }
            }
            // Criterion check for DemonstracoesFinanceirasPadronizadas. Unlike the earlier checks,
            // the whole block sits in one try. The first exception stops the rest of the block and
            // adds a single entry.
            if (_documento.CodigoTipoDocumento == TipoDocumentos.DemonstracoesFinanceirasPadronizadas.GetHashCode())
            {
                try
                {
                    // Loads the filled form entity and the modality-type list. If either call
                    // throws, the catch records it and the participant check below never runs.
                    FormularioDemonstracaoFinanceiraNegocios fDFNegocios = new FormularioDemonstracaoFinanceiraNegocios(_documento.NumeroSequencialDocumento);
                    FormularioDemonstracaoFinanceira fDFormulario = new FormularioDemonstracaoFinanceira();
                    fDFormulario = fDFNegocios.RetornarEntidadePreenchida();
                    IList<DetalheDominio> listTipo = fDFNegocios.ListarTipoModalidade();
                    short codigoPadronizado = 0, codigoMovimentacao = 0;
                    for (int i = 0; i < listTipo.Count; i++)
                    {
                        if (i == 1)
                        {
                            codigoMovimentacao = Convert.ToInt16(listTipo[i].Dominio.CodigoOpcao);
                        }
                        else
                        {
                            codigoPadronizado = Convert.ToInt16(listTipo[i].Dominio.CodigoOpcao);
                        }
                    }
                    // A null DocumentoRelacionado is written back to _documento as 0. This is a
                    // change to the document itself: after the method returns, callers see 0
                    // instead of null.
                    if (_documento.DocumentoRelacionado == null)
                    {
                        _documento.DocumentoRelacionado = 0;
                    }
                    // A related number of 0 takes the participant type from the company record,
                    // reached through the same RegistroNorrovio cast as the earlier registration
                    // check. Any other number reads it from the related document's cadastral form.
                    if (_documento.DocumentoRelacionado == 0)
                    {
                        CompanhiaAbertaNegocios compAcn = new CompanhiaAbertaNegocios(((RegistroNorrovio)_documento.CompanhiaAberta).NumeroSequencialRegistroNorrovio);
                        // The criterion rule applies only when the participant type is Nacional,
                        // BDR_Patrocinado_Nacional or one of the two Companhia_Sede_Exterior
                        // members. For any other type the block ends without an entry.
                        if (compAcn.RetornarTipoParticipante() == TipoParticipante.Nacional.GetHashCode() || compAcn.RetornarTipoParticipante() == TipoParticipante.BDR_Patrocinado_Nacional.GetHashCode() || compAcn.RetornarTipoParticipante() == TipoParticipante.Companhia_Sede_Exterior_Pais_Origem_Fora_Listas_Permitidas.GetHashCode() || compAcn.RetornarTipoParticipante() == TipoParticipante.Companhia_Sede_Exterior_Pais_Origem_Lista_NORROVIO.GetHashCode())
                        {
                            // Scans the modality list for the item whose option code equals the
                            // form's CodigoTipoCriterioElaboracao. Only that item's abbreviation
                            // affects the outcome.
                            IList<DetalheDominio> listDetalheDominio = fDFNegocios.ListarModalidade();
                            foreach (var item in listDetalheDominio)
                            {
                                if (item.Dominio.CodigoOpcao == fDFormulario.CodigoTipoCriterioElaboracao)
                                {
                                    // Every lowercase 'ã' in the abbreviation becomes 'a' before
                                    // it is compared with the NaoSeAplica app setting, while an
                                    // uppercase 'Ã' is left as it is. If the setting is missing,
                                    // AppSettings returns null, and comparing it with a non-null
                                    // abbreviation gives false, so nothing is thrown.
                                    if (item.SiglaOpcaoDominio.Replace('ã', 'a') == ConfigurationManager.AppSettings["NaoSeAplica"])
                                    {
                                        // Throwing ends the scan at the first match. The general
                                        // catch then records the key
                                        // SELECIONAR_TIPO_DEMONSTRACAO_INDIVIDUAL_PARA_EMPRESAS_NACIONAIS.
                                        throw new Exception("SELECIONAR_TIPO_DEMONSTRACAO_INDIVIDUAL_PARA_EMPRESAS_NACIONAIS");
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The value cannot be null here because the null case was turned into 0
                        // above. On a null nullable, the explicit cast would throw
                        // InvalidOperationException.
                        long documentoRelacionado = (long)_documento.DocumentoRelacionado;
                        FormularioCadastralNegocios fcNegocios = new FormularioCadastralNegocios(documentoRelacionado);
                        // Uses the same four participant types as the company branch, but the
                        // value comes from the related document's cadastral form. Example:
                        // DocumentoRelacionado 57 builds the helper for document 57.
                        if (fcNegocios.RetornarTipoParticipante() == TipoParticipante.Nacional.GetHashCode() || fcNegocios.RetornarTipoParticipante() == TipoParticipante.BDR_Patrocinado_Nacional.GetHashCode() || fcNegocios.RetornarTipoParticipante() == TipoParticipante.Companhia_Sede_Exterior_Pais_Origem_Fora_Listas_Permitidas.GetHashCode() || fcNegocios.RetornarTipoParticipante() == TipoParticipante.Companhia_Sede_Exterior_Pais_Origem_Lista_NORROVIO.GetHashCode())
                        {
                            IList<DetalheDominio> listDetalheDominio = fDFNegocios.ListarModalidade();
                            foreach (var item in listDetalheDominio)
                            {
                                if (item.Dominio.CodigoOpcao == fDFormulario.CodigoTipoCriterioElaboracao)
                                {
                                    if (item.SiglaOpcaoDominio.Replace('ã', 'a') == ConfigurationManager.AppSettings["NaoSeAplica"])
                                    {
                                        throw new Exception("SELECIONAR_TIPO_DEMONSTRACAO_INDIVIDUAL_PARA_EMPRESAS_NACIONAIS");
                                    }
                                }
                            }
                        }
                    }
                }
                catch (TamanhoInvalidoExcecao tie)
                {
                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = tie.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
                catch (ValorInvalidoExcecao vie)
                {
                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = vie.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
                catch (Exception ex)
                {

                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = ex.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
            }
            // Runs the same criterion check for
            // DemonstracoesFinanceiraPadronizadasNotasExplicativas. Each block holds its own copy
            // of the rule, so a change to the rule has to be made in both.
            if (_documento.CodigoTipoDocumento == TipoDocumentos.DemonstracoesFinanceiraPadronizadasNotasExplicativas.GetHashCode())
            {
                try
                {
                    FormularioDemonstracaoFinanceiraNegocios fDFNegocios = new FormularioDemonstracaoFinanceiraNegocios(_documento.NumeroSequencialDocumento);
                    FormularioDemonstracaoFinanceira fDFormulario = new FormularioDemonstracaoFinanceira();
                    fDFormulario = fDFNegocios.RetornarEntidadePreenchida();
                    IList<DetalheDominio> listTipo = fDFNegocios.ListarTipoModalidade();
                    short codigoPadronizado = 0, codigoMovimentacao = 0;
                    for (int i = 0; i < listTipo.Count; i++)
                    {
                        if (i == 1)
                        {
                            codigoMovimentacao = Convert.ToInt16(listTipo[i].Dominio.CodigoOpcao);
                        }
                        else
                        {
                            codigoPadronizado = Convert.ToInt16(listTipo[i].Dominio.CodigoOpcao);
                        }
                    }
                    // A null related document is rewritten to 0 on _documento here as well, with
                    // the same lasting effect for callers.
                    if (_documento.DocumentoRelacionado == null)
                    {
                        _documento.DocumentoRelacionado = 0;
                    }
                    // A value of 0 selects the company record through the RegistroNorrovio cast.
                    // If the cast fails, this block's general catch records it once and the block
                    // stops.
                    if (_documento.DocumentoRelacionado == 0)
                    {
                        CompanhiaAbertaNegocios compAcn = new CompanhiaAbertaNegocios(((RegistroNorrovio)_documento.CompanhiaAberta).NumeroSequencialRegistroNorrovio);
                        if (compAcn.RetornarTipoParticipante() == TipoParticipante.Nacional.GetHashCode() || compAcn.RetornarTipoParticipante() == TipoParticipante.BDR_Patrocinado_Nacional.GetHashCode() || compAcn.RetornarTipoParticipante() == TipoParticipante.Companhia_Sede_Exterior_Pais_Origem_Fora_Listas_Permitidas.GetHashCode() || compAcn.RetornarTipoParticipante() == TipoParticipante.Companhia_Sede_Exterior_Pais_Origem_Lista_NORROVIO.GetHashCode())
                        {
                            IList<DetalheDominio> listDetalheDominio = fDFNegocios.ListarModalidade();
                            foreach (var item in listDetalheDominio)
                            {
                                if (item.Dominio.CodigoOpcao == fDFormulario.CodigoTipoCriterioElaboracao)
                                {
                                    if (item.SiglaOpcaoDominio.Replace('ã', 'a') == ConfigurationManager.AppSettings["NaoSeAplica"])
                                    {
                                        throw new Exception("SELECIONAR_TIPO_DEMONSTRACAO_INDIVIDUAL_PARA_EMPRESAS_NACIONAIS");
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        long documentoRelacionado = (long)_documento.DocumentoRelacionado;
                        FormularioCadastralNegocios fcNegocios = new FormularioCadastralNegocios(documentoRelacionado);
                        // A participant type outside the four listed skips the modality scan, and
                        // the block adds nothing.
                        if (fcNegocios.RetornarTipoParticipante() == TipoParticipante.Nacional.GetHashCode() || fcNegocios.RetornarTipoParticipante() == TipoParticipante.BDR_Patrocinado_Nacional.GetHashCode() || fcNegocios.RetornarTipoParticipante() == TipoParticipante.Companhia_Sede_Exterior_Pais_Origem_Fora_Listas_Permitidas.GetHashCode() || fcNegocios.RetornarTipoParticipante() == TipoParticipante.Companhia_Sede_Exterior_Pais_Origem_Lista_NORROVIO.GetHashCode())
                        {
                            IList<DetalheDominio> listDetalheDominio = fDFNegocios.ListarModalidade();
                            foreach (var item in listDetalheDominio)
                            {
                                if (item.Dominio.CodigoOpcao == fDFormulario.CodigoTipoCriterioElaboracao)
                                {
                                    // Uses the same tilde replacement and NaoSeAplica comparison
                                    // as the block above. With the setting missing, nothing is
                                    // thrown.
                                    if (item.SiglaOpcaoDominio.Replace('ã', 'a') == ConfigurationManager.AppSettings["NaoSeAplica"])
                                    {
                                        throw new Exception("SELECIONAR_TIPO_DEMONSTRACAO_INDIVIDUAL_PARA_EMPRESAS_NACIONAIS");
                                    }
                                }
                            }
                        }
                    }
                }
                catch (TamanhoInvalidoExcecao tie)
                {
                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = tie.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
                catch (ValorInvalidoExcecao vie)
                {
                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = vie.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
                catch (Exception ex)
                {

                    entidadeValidador = new Validador();
                    entidadeValidador.TipoExcecao = TipodeExcecao.Erro;
                    entidadeValidador.MensagemExcecao = ex.Message;
                    entidadeValidador.OrigemExcecao = "Documento";
                    listValidador.Add(entidadeValidador);
                }
            }

            // Entries keep the order in which checks ran: reference date and codes first, then
            // fiscal-year dates, then the criterion check. An empty list means every check that
            // ran passed.
            return listValidador;
        }
    }
}
