using System.Collections.Generic;
using System.Globalization;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Gerenciador;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    /// <summary>
    /// Classe responsável por adaptar os impressos em tela para serem impressos em relatórios (formato) 
    /// </summary>
    internal class RemuneracaoReconhecidaOrgaoEspelho : RemuneracaoReconhecidaOrgao
    {
        #region Atributos

        /// <summary>
        /// Static, so the domain list is shared by every instance; it is loaded again when a later
        /// instance carries another document number.
        /// </summary>
        private static List<DetalheDominio> _listaOrgaoAdministrador;
        private static long _numeroDocumentoListaCarregada;
        private readonly long _numeroSequencialDocumento;

        #endregion

        /// <summary>
        /// Construtor básico.
        /// </summary>
        /// <param name="numeroSequencialDocumento">Número sequencial do documento.</param>
        public RemuneracaoReconhecidaOrgaoEspelho(long numeroSequencialDocumento)
        {
            _numeroSequencialDocumento = numeroSequencialDocumento;
            PopularListas();
        }

        /// <summary>
        /// Construtor cópia do objeto.
        /// </summary>
        /// <param name="remuneracaoReconhecidaOrgao">Objeto a ser copiado.</param>
        public RemuneracaoReconhecidaOrgaoEspelho(RemuneracaoReconhecidaOrgao remuneracaoReconhecidaOrgao)
        {
            // The document number must be assigned before PopularListas, because the manager that
            // loads the list is built from it.
            _numeroSequencialDocumento = remuneracaoReconhecidaOrgao.NumeroSequencialDocumento;
            PopularListas();

            // Copies every public property that has both a getter and a setter, looked up on the
            // runtime type of the source. Properties this class redeclares without a setter are
            // left alone.
            foreach (var propriedade in remuneracaoReconhecidaOrgao.GetType().GetProperties())
            {
                if (propriedade.CanRead && propriedade.CanWrite)
                {
                    propriedade.SetValue(this, propriedade.GetValue(remuneracaoReconhecidaOrgao, null), null);
                }
            }
        }

        /// <summary>
        /// Popula todas as listas.
        /// </summary>
        private void PopularListas()
        {
            // Loads on first use and whenever the document number differs from the cached one.
            if (_listaOrgaoAdministrador == null || _numeroDocumentoListaCarregada != _numeroSequencialDocumento)
            {
                var remuneracaoReconhecidaAdministradoresGerenciador =
                    new RemuneracaoReconhecidaAdministradoresGerenciador(_numeroSequencialDocumento);
                _listaOrgaoAdministrador = remuneracaoReconhecidaAdministradoresGerenciador.ListarOrgaoAdministracao();
                _numeroDocumentoListaCarregada = _numeroSequencialDocumento;
            }
        }

        /// <summary>
        /// Retorna o nome do órgão de administração.
        /// </summary>
        public string OrgaoAdministrador
        {
            get
            {
                // Matches on the numeric value of the code. A code with no entry in the list
                // yields an empty string instead of failing.
                var itemRemuneracao = _listaOrgaoAdministrador.Find(member => member.Dominio.CodigoOpcao == (int)CodigoOrgaoAdministrador);
                return itemRemuneracao == null ? string.Empty : itemRemuneracao.DescricaoOpcaoDominio;
            }
        }

        #region Bloco Dados da Remuneração

        /// <summary>
        /// Retorna a quantidade de membros formatada.
        /// </summary>
        public string QuantidadeMembrosFormatado
        {
            // Uses the same two-decimal format as the money amounts, so a count of 5 prints as
            // "5.00" under en-US.
            get { return QuantidadeMembros.ToString("###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }

        /// <summary>
        /// Retorna o valor total formatado.
        /// </summary>
        public string ValorTotalRemuneracaoFormatado
        {
            // Group separator and decimal mark follow the configured language. For example,
            // 1234567.5 prints as "1,234,567.50" under en-US and as "1.234.567,50" under pt-BR,
            // and zero prints as "0.00".
            get { return ValorTotalRemuneracao.ToString("###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }

        #endregion

        #region Bloco Componentes do Valor da Remuneração

        #region Fixos

        /// <summary>
        /// Retorna o valor fixo salário formatado.
        /// </summary>
        public string ValorFixoSalarioFormatado
        {
            get { return ValorFixoSalario.ToString("###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }

        /// <summary>
        /// Retorna o valor fixo benefícios formatado.
        /// </summary>
        public string ValorFixoBeneficiosFormatado
        {
            get { return ValorFixoBeneficios.ToString("###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }

        /// <summary>
        /// Retorna o valor fixo participações comitês formatado.
        /// </summary>
        public string ValorFixoParticipacoesComitesFormatado
        {
            get { return ValorFixoParticipacoesComites.ToString("###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }

        /// <summary>
        /// Retorna o valor fixo outros formatado.
        /// </summary>
        public string ValorFixoOutrosFormatado
        {
            get { return ValorFixoOutros.ToString("###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }

        /// <summary>
        /// Retorna a descrição de outras remunerações fixas.
        /// </summary>
        public string DescricaoOutrasRemuneracoesFixas
        {
            // Read-only redeclaration that passes the base value through unchanged, so reports
            // bind to this type's property. Having no setter, it is skipped by the reflective
            // copy.
            get { return base.DescricaoOutrasRemuneracoesFixas; }
        }

        #endregion

        #region Variáveis

        /// <summary>
        /// Retorna o valor variável bônus formatado.
        /// </summary>
        public string ValorVariavelBonusFormatado
        {
            get { return ValorVariavelBonus.ToString("###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }

        /// <summary>
        /// Retorna o valor variável participação resultados formatado.
        /// </summary>
        public string ValorVariavelParticipacaoResultadosFormatado
        {
            get { return ValorVariavelParticipacaoResultados.ToString("###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }

        /// <summary>
        /// Retorna o valor variável participafõa reuniões formatado.
        /// </summary>
        public string ValorVariavelParticipacoesReunioesFormatado
        {
            get { return ValorVariavelParticipacoesReunioes.ToString("###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }

        /// <summary>
        /// Retorna o valor variável comissões formatado.
        /// </summary>
        public string ValorVariavelComissoesFormatado
        {
            get { return ValorVariavelComissoes.ToString("###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }

        /// <summary>
        /// Retorna o valor variável outros formatado.
        /// </summary>
        public string ValorVariavelOutrosFormatado
        {
            get { return ValorVariavelOutros.ToString("###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }

        /// <summary>
        /// Retorna a descrição de outras remunerações variáveis.
        /// </summary>
        public string DescricaoOutrasRemuneracoesVariaveis
        {
            // Read-only redeclaration that passes the base value through unchanged, so reports
            // bind to this type's property. Having no setter, it is skipped by the reflective
            // copy.
            get { return base.DescricaoOutrasRemuneracoesVariaveis; }
        }

        #endregion

        #region Benefícios Pós-Emprego

        /// <summary>
        /// Retorna o valor benefícios pós emprego formatado.
        /// </summary>
        public string ValorBeneficiosPosEmpregoFormatado
        {
            get { return ValorBeneficiosPosEmprego.ToString("###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }

        #endregion

        #region Benefícios de Cessação do Exercício do Cargo

        /// <summary>
        /// Retorna o valor benefícios cessação de cargo formatado.
        /// </summary>
        public string ValorBeneficiosCessacaoCargoFormatado
        {
            get { return ValorBeneficiosCessacaoCargo.ToString("###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }

        /// <summary>
        /// Retorna o valor benefícios baseadas em ações formatado.
        /// </summary>
        public string ValorBeneficiosBaseadaAcoesFormatado
        {
            get { return ValorBeneficiosBaseadaAcoes.ToString("###,###,###,###,##0.00", CultureInfo.GetCultureInfo(Idioma.IdiomaConfigurado)); }
        }

        #endregion

        /// <summary>
        /// Retorna a observação.
        /// </summary>
        public string Observacao
        {
            // Read-only redeclaration that passes the base value through unchanged. Having no
            // setter, it is skipped by the reflective copy.
            get { return base.Observacao; }
        }

        #endregion
    }
}
