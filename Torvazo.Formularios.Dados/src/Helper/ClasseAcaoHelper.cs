/*
 * Turns the current IDataReader row into a ClasseAcoes, giving it a fresh Documento before filling
 * the document number, share class, quantity and percentage from raw column names.
 */
using System;
using System.Data;

using Torvazo.Formularios.FerramentasSQL;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Dados.Helper
{
    internal class ClasseAcaoHelper : HelperBase
    {
        #region MÉTODOS INTERNOS

        internal static ClasseAcoes PopulaTipoClasseAcoes(IDataReader dataReader)
        {
            ClasseAcoes tipoClasseAcoes = new ClasseAcoes();
            tipoClasseAcoes.Documento = new Documento();

            // Each value goes through ToString and then Parse, so a NULL column, whose DBNull text
            // is empty, makes Parse throw FormatException. Double.Parse also reads the decimal
            // separator of the current culture.
            tipoClasseAcoes.Documento.NumeroSequencialDocumento = int.Parse(dataReader["NUM_SEQ_DOCM"].ToString());
            tipoClasseAcoes.ClasseAcao = int.Parse(dataReader["COD_CLAS_APRF"].ToString());
            tipoClasseAcoes.QuantidadeAcoes = Double.Parse(dataReader["QTE_ACAO_CIRC"].ToString());
            tipoClasseAcoes.PercentualAcoes = Double.Parse(dataReader["PERC_ACAO_CIRC"].ToString());

            return tipoClasseAcoes;
        }

        #endregion
    }
}
