using System;

namespace Torvazo.Formularios.Entidades
{
    /// <summary>
    /// Funcao:         Realizar o mapeamento do campo: CAP_SOC_CLASSE
    /// Data:           20/03/2006 
    /// Versao:         1.0
    /// </summary>
    [Serializable]
    public class CapitalSocialPorClasse
    {
        #region Declaracoes

        private int _numeroSequencialCapitalSocial;
        private int _numeroSequencialDocumento;
        private int _idCapitalSocialClasse;
        private int _codigoClasseAprf;
        private long _quantidadeAcoes;
        private string _classeAprf;

        #endregion

        #region Construtores
        /// <summary>
        /// Construtor defaul criado para inicializar o objeto do mapeamento CAP_SOC_CLASSE.
        /// <para>Data: 20/03/2006 </para>
        /// <para>Versão: 1.0 </para>
        /// </summary>
        public CapitalSocialPorClasse()
        {
            // The class name starts as an empty string, not null.
            _numeroSequencialCapitalSocial = 0;
            _numeroSequencialDocumento = 0;
            _idCapitalSocialClasse = 0;
            _codigoClasseAprf = 0;
            _quantidadeAcoes = 0;
            _classeAprf = string.Empty;

        }

        /// <summary>
        /// Construtor criado com o objeto de passar parametros para o mapeamento CAP_SOC_CLASSE.
        /// <para>Data: 20/03/2006 </para>
        /// <para>Versão: 1.0 </para>
        /// </summary>
        /// <param name="idCapitalSocial">Numero sequencial do capital</param>
        /// <param name="numeroSequencialDocumento">Numero do sequencial do documento</param>
        /// <param name="id">Id da classe de acao</param>
        /// <param name="codigoClasseAprf">Codigo da classe APRF</param>
        /// <param name="quantidadeAcoes">Quantidade de acoes</param>
        public CapitalSocialPorClasse(int idCapitalSocial, int numeroSequencialDocumento, int id, int codigoClasseAprf, int quantidadeAcoes)
        {
            _numeroSequencialCapitalSocial = idCapitalSocial;
            _numeroSequencialDocumento = numeroSequencialDocumento;
            _idCapitalSocialClasse = id;
            _codigoClasseAprf = codigoClasseAprf;
            _quantidadeAcoes = quantidadeAcoes;
        }
        #endregion


        #region Propriedades
        
        public int NumeroSequencialCapitalSocial
        {
            get { return _numeroSequencialCapitalSocial; }
            set { _numeroSequencialCapitalSocial = value; }
        }

        public int NumeroSequencialDocumento
        {
            get { return _numeroSequencialDocumento; }
            set { _numeroSequencialDocumento = value; }
        }

        public int IdCapitalSocialClasse
        {
            get { return _idCapitalSocialClasse; }
            set { _idCapitalSocialClasse = value; }
        }

        public int CodigoClasseAprf
        {
            get { return _codigoClasseAprf; }
            set { _codigoClasseAprf = value; }
        }

        /// <summary>
        /// This is a long, while the constructor parameter is an int. Counts above the int range
        /// can only be set through this property.
        /// </summary>
        public long QuantidadeAcoes
        {
            get { return _quantidadeAcoes; }
            set { _quantidadeAcoes = value; }
        }

        public string ClasseAprf
        {
            get { return _classeAprf; }
            set { _classeAprf = value; }
        }

        #endregion
    }
}
