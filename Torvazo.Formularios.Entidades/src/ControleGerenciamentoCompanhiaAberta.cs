/*
 * Pairs a publicly held company with a file status and a flag saying whether management of that
 * company is active. The parameterless constructor creates a fresh SituacaoArquivo and a
 * CompanhiaAberta with empty strings and minimum dates, and leaves the flag false. The other
 * constructor stores the given objects by reference, without checks.
 */
namespace Torvazo.Formularios.Entidades
{
    using System;

    [Serializable]
    public class ControleGerenciamentoCompanhiaAberta
    {
        private SituacaoArquivo _situacaoArquivo;
        private CompanhiaAberta _companhiaAberta;
        /// <summary>
        /// False on the parameterless path; nothing ties its value to the file status.
        /// </summary>
        private bool _indicadorGerenciamentoAtivo;

        public ControleGerenciamentoCompanhiaAberta()
        {
            this._situacaoArquivo = new SituacaoArquivo();
            this._companhiaAberta = new CompanhiaAberta();
            this._indicadorGerenciamentoAtivo = false;
        }

        public ControleGerenciamentoCompanhiaAberta(SituacaoArquivo situacaoArquivo,
                                                    CompanhiaAberta companhiaAberta,
                                                    bool indicadorGerenciamentoAtivo)
        {
            this._situacaoArquivo = situacaoArquivo;
            this._companhiaAberta = companhiaAberta;
            this._indicadorGerenciamentoAtivo = indicadorGerenciamentoAtivo;
        }

        public SituacaoArquivo SituacaoArquivo
        {
            get
            {
                return this._situacaoArquivo;
            }
            set
            {
                this._situacaoArquivo = value;
            }
        }

        /// <summary>
        /// A shared reference: changes made to the company through this property are seen by any
        /// other holder of the same object.
        /// </summary>
        public CompanhiaAberta CompanhiaAberta
        {
            get
            {
                return this._companhiaAberta;
            }
            set
            {
                this._companhiaAberta = value;
            }
        }

        public bool IndicadorGerenciamentoAtivo
        {
            get
            {
                return this._indicadorGerenciamentoAtivo;
            }
            set
            {
                this._indicadorGerenciamentoAtivo = value;
            }
        }
    }
}
