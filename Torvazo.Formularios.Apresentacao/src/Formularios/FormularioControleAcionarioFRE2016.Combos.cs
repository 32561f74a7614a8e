/*
 * Fills the form's lookup combo boxes from domain lists returned by Gerenciador, keeps
 * DicionarioOperacaoAcoes keyed by NumeroSequencialClassePreferencial, and rebinds the form to the
 * document selected in the MDI parent. Each combo filler adds its items first and then sets
 * DisplayMember to DescricaoOpcaoDominio and ValueMember to CodigoOpcao.
 * AtualizarDocumentoSelecionado replaces the document, its ControleAcionarioNovoGerenciador and
 * the DatasExerciciosSociaisGerenciador together. The two NullToDefault overloads map null or
 * empty-text values to a fallback.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Gerenciador;
using Exception = System.Exception;

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioControleAcionarioFRE2016 : FormularioBase, IFormulario
    {

        /// <summary>
        /// Any existing entry for the key is removed first, so the add below finds no entry and
        /// stores a fresh ControleAcionarioPreferencialView built from acao. With E and key -3 the
        /// entry is dropped and not re-added. With any other action, or with a key of 0 or more,
        /// the view is added, but acaoRealizada is copied onto it only for positive keys. For
        /// example, key 5 gets acaoRealizada, while key 0 keeps whatever value the view's
        /// constructor set.
        /// </summary>
        private void AtualizarDicionarioOperacaoAcoes(TipoAcaoRealizada acaoRealizada, ControleAcionarioPreferencial acao)
        {
            

            if (DicionarioOperacaoAcoes.ContainsKey(acao.NumeroSequencialClassePreferencial))
            {
                DicionarioOperacaoAcoes.Remove(acao.NumeroSequencialClassePreferencial);
            }

            // For a negative key with E, the entry was already removed above, so it stays absent.
            if (acaoRealizada == TipoAcaoRealizada.E
                && acao.NumeroSequencialClassePreferencial < 0)
            {
                if (DicionarioOperacaoAcoes.ContainsKey(acao.NumeroSequencialClassePreferencial))
                    DicionarioOperacaoAcoes.Remove(acao.NumeroSequencialClassePreferencial);
            }
            else
            {

                if (!DicionarioOperacaoAcoes.ContainsKey(acao.NumeroSequencialClassePreferencial))
                {
                    DicionarioOperacaoAcoes.Add(acao.NumeroSequencialClassePreferencial, new ControleAcionarioPreferencialView(acao));
                }

                // Keys of zero or below are stored without having AcaoRealizada assigned here.
                if (acao.NumeroSequencialClassePreferencial > 0)
                {
                    DicionarioOperacaoAcoes[acao.NumeroSequencialClassePreferencial].AcaoRealizada = acaoRealizada;
                } 

            }

        }

        #region Métodos privados

        private void PopulaComboParticipanteAcordoAcionista()
        {
            try
            {
                // Items are appended to whatever the combo already holds, so calling this twice
                // lists every option twice.
                var lstDominio = Gerenciador.ListarParticipanteAcordoAcionista();
                for (int i = 0; i < lstDominio.Count; i++)
                {
                    cboParticipante.Items.Add(lstDominio[i]);
                }
                cboParticipante.DisplayMember = "DescricaoOpcaoDominio";
                cboParticipante.ValueMember = "CodigoOpcao";
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void PopulaComboAcionistaControlador()
        {
            try
            {
                var lstAcionistaControlador = Gerenciador.ListarAcionistaControlador();
                for (int i = 0; i < lstAcionistaControlador.Count; i++)
                {
                    cboControlador.Items.Add(lstAcionistaControlador[i]);
                }
                cboControlador.DisplayMember = "DescricaoOpcaoDominio";
                cboControlador.ValueMember = "CodigoOpcao";
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void PopulaComboClasseAcao()
        {
            try
            {
                // The cast requires ListarClasseAcao to return a List<DetalheDominio> at runtime;
                // any other type throws InvalidCastException here.
                var lstClasseAcao = (List<DetalheDominio>)Gerenciador.ListarClasseAcao();
                foreach (var detalheDominio in lstClasseAcao)
                {
                    cboClasseAcao.Items.Add(detalheDominio);
                }
                cboClasseAcao.DisplayMember = "DescricaoOpcaoDominio";
                cboClasseAcao.ValueMember = "CodigoOpcao";
                // The empty string goes in at index 0, ahead of every domain item, giving the box
                // a blank first choice.
                cboClasseAcao.Items.Insert(0, string.Empty);
            }
            catch (Exception)
            {
                throw;
            }
        }


        private void PopularComboAcionistaResidenteNoExterior()
        {
            try
            {
                var lstAcionistaResidenteNoExterior = Gerenciador.ListarAcionistaResidenteNoExterior();
                for (int i = 0; i < lstAcionistaResidenteNoExterior.Count; i++)
                {
                    cmbAcionistaResidenteExterior.Items.Add(lstAcionistaResidenteNoExterior[i]);
                }

                cmbAcionistaResidenteExterior.DisplayMember = "DescricaoOpcaoDominio";
                cmbAcionistaResidenteExterior.ValueMember = "CodigoOpcao";
            }
            catch (Exception)
            {
                throw;
            }
        }


        #endregion Métodos privados

        #region Métodos protegidos

        public override void AtualizarDocumentoSelecionado(string  nomeformulario)
        {
            // MdiParent must be a FormularioMdi; a null parent throws NullReferenceException, and
            // any other form type throws InvalidCastException, before any field is changed.
            Documento = ((FormularioMdi)MdiParent).DocumentoSelecionado;            
          

            // A new manager is built for each newly selected document, replacing the previous one.
            _gerenciador = new ControleAcionarioNovoGerenciador(Documento);                       
           
            DesabilitarCamposDocumentoEntregue(Documento.ProtocoloEntrega);
            // NumeroSequencialDocumento must convert to Int32, or Convert throws. ListarDatas then
            // runs on the new manager.
            datasExerciciosSociais = new DatasExerciciosSociaisGerenciador(Convert.ToInt32(Documento.NumeroSequencialDocumento));
            datasExerciciosSociais.ListarDatas();

        }

        #endregion Métodos protegidos

        /// <summary>
        /// Returns returnValue when valor is null or its ToString is empty, and otherwise returns
        /// valor itself. For example, (null, 0) gives 0, ("", 0) gives 0, and ("A", 0) gives "A".
        /// </summary>
        private object NullToDefault(object valor, object returnValue)
        {
            if (valor == null)
                return returnValue;
            else if (valor.ToString() == string.Empty)
                return returnValue;
            else
                return valor;
        }

        /// <summary>
        /// Both empty cases are passed to the two-argument overload with string.Empty, so null and
        /// "" both come back as string.Empty and any other value is returned unchanged.
        /// </summary>
        private object NullToDefault(object valor)
        {
            if (valor == null)
                return this.NullToDefault(valor, string.Empty);
            else if (valor.ToString() == string.Empty)
                return this.NullToDefault(valor, string.Empty);
            else
                return valor;
        }

        private void dtgListaAcionistas_BotaoExcluirClick(object sender, EventArgs e)
        {

        }

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose runs whether or not the managed components were released.
            base.Dispose(disposing);
        }
    }
}
