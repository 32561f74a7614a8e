/*
 * Wraps a RemuneracaoReconhecidaOrgao record for display, exposing its amounts and member counts
 * as culture-formatted text and its administration body code as a description. Both constructors
 * first fix the document number and call PopularListas, which loads the administration body list
 * from RemuneracaoReconhecidaAdministradoresNovoGerenciador into a static cache shared by all
 * instances. The converting constructor then copies the source's readable and writable properties
 * by reflection. OrgaoAdministrador looks the code up in that cached list, and each formatted
 * property reads one base value and formats it with the culture named by Idioma.IdiomaConfigurado.
 */
using System.Collections.Generic;

using Torvazo.Formularios.Utilidades;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Espelho Consolidado de Remuneração por Orgão de Administração D.R.A.A.
    /// </summary>
    internal class RemuneracaoReconhecidaOrgaoNovoEspelho : Torvazo.Formularios.Entidades.RemuneracaoReconhecidaOrgao
    {
        /// <summary>
        /// Static, so every instance shares it. It is filled using the document number of the
        /// instance that reaches PopularListas, and reloaded when a later instance has another
        /// document number.
        /// </summary>
        private static List<Entidades.DetalheDominio> _listaOrgaoAdministrador;
        /// <summary>
        /// Document number the cached list was loaded for; it starts at 0, so the null check in
        /// PopularListas is what forces the first load even when the document number is 0.
        /// </summary>
        private static long _numeroDocumentoListaCarregada;
        /// <summary>
        /// Document number of this instance, compared by PopularListas against the cached one; it
        /// must be set before PopularListas runs.
        /// </summary>
        private long _numeroSequencialDocumento;

        /// <summary>
        /// Construtor Liberação.
        /// </summary>
        public RemuneracaoReconhecidaOrgaoNovoEspelho(long numeroSequencialDocumento)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            PopularListas();
        }

        /// <summary>
        /// Construtor Restrito. Converte um objeto RemuneracaoReconhecidaOrgao em RemuneracaoReconhecidaOrgaoNovoEspelho.
        /// </summary>
        /// <param name="remuneracaoReconhecidaOrgao"></param>
        public RemuneracaoReconhecidaOrgaoNovoEspelho(Torvazo.Formularios.Entidades.RemuneracaoReconhecidaOrgao remuneracaoReconhecidaOrgao)
        {
            // The document number is read from the source before the property copy because
            // PopularListas needs it now; a null source throws here.
            _numeroSequencialDocumento = remuneracaoReconhecidaOrgao.NumeroSequencialDocumento;
            PopularListas();
            // Properties come from the source's runtime type, and any that lacks a getter or a
            // setter is skipped.
            foreach (System.Reflection.PropertyInfo property in remuneracaoReconhecidaOrgao.GetType().GetProperties())
            {
                if (property.CanRead && property.CanWrite)
                {
                    property.SetValue(this, property.GetValue(remuneracaoReconhecidaOrgao, null), null);
                }
            }
        }

        private void PopularListas()
        {
            // Queries the manager only when no list is cached for this document number.
            if (_listaOrgaoAdministrador == null || _numeroDocumentoListaCarregada != _numeroSequencialDocumento)
            {
                // Example: instances for documents 5, 5 and 7 query on the first and third, and a
                // later instance for 5 queries again, since only the last loaded document number
                // is remembered.
                _listaOrgaoAdministrador = new Gerenciador.RemuneracaoReconhecidaAdministradoresNovoGerenciador(_numeroSequencialDocumento).ListarOrgaoAdministracao();
                _numeroDocumentoListaCarregada = _numeroSequencialDocumento;
            }
        }

        public string OrgaoAdministrador
        {
            get
            {
                // The first entry whose Dominio.CodigoOpcao equals the code cast to int wins; the
                // search runs over the shared list as last loaded by any instance.
                Torvazo.Formularios.Entidades.DetalheDominio det = _listaOrgaoAdministrador.Find(delegate(Torvazo.Formularios.Entidades.DetalheDominio member) { return member.Dominio.CodigoOpcao == (int)base.CodigoOrgaoAdministrador; });

                // An unknown code gives an empty string rather than null.
                return det == null ? string.Empty : det.DescricaoOpcaoDominio;
            }
        }

        public string QuantidadeMembrosFormatado
        {
            get
            {
                // Counts use the same two-decimal pattern as amounts, so 3 members show as 3.00;
                // grouping separators appear only past three integer digits, e.g. 1234567.5 prints
                // as 1,234,567.50 under comma grouping and point decimals.
                return base.QuantidadeMembros.ToString("###,###,###,###,##0.00", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
            }
        }

        public string QtdMembrosRemuneradosFormatado
        {
            get
            {
                return base.QtdMembrosRemunerados.ToString("###,###,###,###,##0.00", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
            }
        }

        public string ValorTotalRemuneracaoFormatado
        {
            get
            {
                // Every amount below follows this pattern: zero prints as 0.00 and negatives get a
                // leading minus, with separators from the configured culture, which GetCultureInfo
                // rejects with an exception if the name is unknown.
                return base.ValorTotalRemuneracao.ToString("###,###,###,###,##0.00", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
            }
        }

        public string ValorFixoSalarioFormatado
        {
            get
            {
                return base.ValorFixoSalario.ToString("###,###,###,###,##0.00", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
            }
        }

        public string ValorFixoBeneficiosFormatado
        {
            get
            {
                return base.ValorFixoBeneficios.ToString("###,###,###,###,##0.00", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
            }
        }

        public string ValorFixoParticipacoesComitesFormatado
        {
            get
            {
                return base.ValorFixoParticipacoesComites.ToString("###,###,###,###,##0.00", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
            }
        }

        public string ValorFixoOutrosFormatado
        {
            get
            {
                return base.ValorFixoOutros.ToString("###,###,###,###,##0.00", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
            }
        }

        public string DescricaoOutrasRemuneracoesFixas
        {
            get
            {
                // Hides the inherited property with a getter-only version returning the same base
                // value, so the text passes through unformatted.
                return base.DescricaoOutrasRemuneracoesFixas;
            }
        }

        public string ValorVariavelBonusFormatado
        {
            get
            {
                return base.ValorVariavelBonus.ToString("###,###,###,###,##0.00", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
            }
        }

        public string ValorVariavelParticipacaoResultadosFormatado
        {
            get
            {
                return base.ValorVariavelParticipacaoResultados.ToString("###,###,###,###,##0.00", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
            }
        }

        public string ValorVariavelParticipacoesReunioesFormatado
        {
            get
            {
                return base.ValorVariavelParticipacoesReunioes.ToString("###,###,###,###,##0.00", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
            }
        }

        public string ValorVariavelComissoesFormatado
        {
            get
            {
                return base.ValorVariavelComissoes.ToString("###,###,###,###,##0.00", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
            }
        }

        public string ValorVariavelOutrosFormatado
        {
            get
            {
                return base.ValorVariavelOutros.ToString("###,###,###,###,##0.00", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
            }
        }

        public string DescricaoOutrasRemuneracoesVariaveis
        {
            get
            {
                return base.DescricaoOutrasRemuneracoesVariaveis;
            }
        }

        public string ValorBeneficiosPosEmpregoFormatado
        {
            get
            {
                return base.ValorBeneficiosPosEmprego.ToString("###,###,###,###,##0.00", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
            }
        }

        public string ValorBeneficiosCessacaoCargoFormatado
        {
            get
            {
                return base.ValorBeneficiosCessacaoCargo.ToString("###,###,###,###,##0.00", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
            }
        }

        public string ValorBeneficiosBaseadaAcoesFormatado
        {
            get
            {
                return base.ValorBeneficiosBaseadaAcoes.ToString("###,###,###,###,##0.00", System.Globalization.CultureInfo.GetCultureInfo(Torvazo.Formularios.Entidades.Idioma.IdiomaConfigurado));
            }
        }

        public string Observacao
        {
            get
            {
                return base.Observacao;
            }
        }
    }
}
