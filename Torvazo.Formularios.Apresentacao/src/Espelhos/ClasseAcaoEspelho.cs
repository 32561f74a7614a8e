/*
 * Holds one share-class row for display as plain get/set properties, with no checks or conversions
 * of its own.
 */
using System;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Espelhos
{
    public class ClasseAcaoEspelho
    {
        /// <summary>
        /// Only stored and returned; no other member reads it or derives anything from it.
        /// </summary>
        private Documento _documento;
        private Int32 _classeAcao;
        private String _descricaoClasseAcao;
        /// <summary>
        /// Quantity and percentage are kept as text, so their formatting is whatever the code that
        /// sets them supplies.
        /// </summary>
        private String _quantidadeAcoes;
        private String _percentualAcoes;

        public String DescricaoClasseAcao
        {
            get { return _descricaoClasseAcao; }
            set { _descricaoClasseAcao = value; }
        }

        public Int32 ClasseAcao
        {
            get { return _classeAcao; }
            set { _classeAcao = value; }
        }

        public Documento Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }

        public String QuantidadeAcoes
        {
            get { return _quantidadeAcoes; }
            set { _quantidadeAcoes = value; }
        }

        public String PercentualAcoes
        {
            get { return _percentualAcoes; }
            set { _percentualAcoes = value; }
        }
    }
}
