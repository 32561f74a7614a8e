/*
 * Implements the data-entry logic of a Windows Forms screen for companies in which the issuer
 * holds a stake, delegating storage, lookup lists and the change flag to a
 * SociedadesEmissorTenhaParticipacaoGerenciador built for the MDI parent's selected document.
 * PopularObjetos must run before the other methods, since almost all of them go through
 * _soemGerenciador. Location text boxes are resolved into entity objects in a fixed order:
 * country, then state, then municipality. The state step reads the country found by the first step
 * through the shared _paisSelecionado field. Limpar resets every field and its error mark, and
 * sets the enabled state of the four valuation columns from flags the manager supplies.
 */
#region Bibliotecas

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Entidades;
using Torvazo.Formularios.Negocios;
using Torvazo.Formularios.Utilidades;
using Torvazo.Formularios.Gerenciador;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Excecoes;
using Torvazo.Formularios.Apresentacao.Interface;

#endregion

namespace Torvazo.Formularios.Apresentacao.Formularios
{
    public partial class FormularioSociedadesEmissorTenhaParticipacao : FormularioBase, IFormulario
    {
        #region Construtor

        /// <summary>
        /// Casts MdiParent to FormularioMdi, so the form must be opened as a child of that window
        /// or the cast throws; the manager is keyed by the selected document's sequential number.
        /// </summary>
        private void PopularObjetos()
        {
            _soemGerenciador = new SociedadesEmissorTenhaParticipacaoGerenciador(((FormularioMdi)MdiParent).DocumentoSelecionado.NumeroSequencialDocumento);
            _documento = new Documento();
            _documento = ((FormularioMdi)MdiParent).DocumentoSelecionado;
        }

        #endregion

        #region IMetodosFormularios

        /// <summary>
        /// Only _documento is refreshed from the MDI parent; the nomeformulario argument is not
        /// read and _soemGerenciador keeps the document number it was built with in PopularObjetos.
        /// </summary>
        public override void AtualizarDocumentoSelecionado(string nomeformulario)
        {
            _documento = new Documento();
            _documento = ((FormularioMdi)MdiParent).DocumentoSelecionado;
        }

        /// <summary>
        /// Copies the items into a list so List.Find can match on Dominio.CodigoOpcao; the cast
        /// runs outside the try, so an item that is not a DetalheDominio throws to the caller.
        /// </summary>
        private void SelecionarItemCombo(ComboBoxPadrao combo, Int32 codigoOpcao)
        {
            List<DetalheDominio> dominios = new List<DetalheDominio>();

            for (int i = 0; i < combo.Items.Count; i++)
                dominios.Add((DetalheDominio)combo.Items[i]);

            try
            {
                // Codes below 1 mean no choice and select the first item, as Limpar does by
                // passing 0.
                if (codigoOpcao < 1)
                    combo.SelectedIndex = 0;
                else
                {
                    // For example, with items coded 1, 2 and 3 and codigoOpcao 3, the third item
                    // is selected; a code of 7 matches nothing and falls back to index 0.
                    DetalheDominio opcaoDominio = dominios.Find(delegate(DetalheDominio d)
                    {
                        return d.Dominio.CodigoOpcao == codigoOpcao;
                    });

                    if (opcaoDominio == null)
                        combo.SelectedIndex = 0;
                    else
                        combo.SelectedItem = opcaoDominio;
                }
            }
            catch (Exception)
            {
                combo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Turns a stored code into its display text by reading the manager's full option list on
        /// every call, with no caching.
        /// </summary>
        private String TraduzirPossuiRegistroNORROVIO(int codigo)
        {
            List<DetalheDominio> dominios = new List<DetalheDominio>();
            foreach (DetalheDominio dominioSociedade in _soemGerenciador.ListarPossuiRegistroNORROVIO())
                dominios.Add(dominioSociedade);

            DetalheDominio opcaoDominio = dominios.Find(delegate(DetalheDominio d)
                {
                     return d.Dominio.CodigoOpcao == codigo;  
                });
            // An unknown code shows as "Não" rather than blank, unlike TraduzirTipoSociedade.
            return (opcaoDominio == null ? "Não" : opcaoDominio.DescricaoOpcaoDominio);
        }

        private String TraduzirTipoSociedade(int codigo)
        {
            List<DetalheDominio> dominios = new List<DetalheDominio>();
            foreach (DetalheDominio dominioSociedade in _soemGerenciador.ListarTipoSociedade())
                dominios.Add(dominioSociedade);

            DetalheDominio opcaoDominio = dominios.Find(delegate(DetalheDominio d)
            {
                return d.Dominio.CodigoOpcao == codigo;
            });
            // An unknown company type code shows as an empty string.
            return (opcaoDominio == null ? string.Empty : opcaoDominio.DescricaoOpcaoDominio);
        }

        /// <summary>
        /// Reloads the country list into the text box's autocomplete source before matching, so the
        /// list can't be stale.
        /// </summary>
        private Torvazo.Formularios.Entidades.Pais VerificarPais()
        {
            CarregarPaises();
            var paises = (List<Pais>)txtPaisBensAtivosNaoCirculante.DataSourceAutoComplete;

            // Matching ignores case and surrounding spaces, so " brasil " finds "Brasil"; when the
            // list is null or the box is empty, the previous _paisSelecionado is kept.
            if ((paises != null) && (!string.IsNullOrEmpty(txtPaisBensAtivosNaoCirculante.Text)))
                _paisSelecionado = paises.Find(p => p.NomePais.Trim().ToUpper().Equals(txtPaisBensAtivosNaoCirculante.Text.Trim().ToUpper()));

            // A missing match yields an empty Pais instead of null, so callers can read its
            // members.
            if (_paisSelecionado == null)
                _paisSelecionado = new Pais();

            return _paisSelecionado;
        }

        /// <summary>
        /// Must run after VerificarPais, since it may copy _paisSelecionado into the state.
        /// </summary>
        private Torvazo.Formularios.Entidades.Estado VerificarEstado()
        {
            CarregarEstados();
            List<Estado> estados = (List<Estado>)txtUFBensAtivosNaoCirculante.DataSourceAutoComplete;
            if (estados != null)
            {
                // Matches on the state abbreviation, not the name, again ignoring case and
                // surrounding spaces.
                if (!string.IsNullOrEmpty(txtUFBensAtivosNaoCirculante.Text.Trim()))
                    _estadoSelecionado = estados.Find(p => p.SiglaEstado.Trim().ToUpper().Equals(txtUFBensAtivosNaoCirculante.Text.Trim().ToUpper()));
            }

		    if (_estadoSelecionado == null)
                _estadoSelecionado = new Estado();

            // The typed country is attached when no state list was loaded, or when the found or
            // new state has country code 0, so the state always carries some country.
            if (estados == null || estados.Count == 0 || _estadoSelecionado.Pais.CodigoPais == 0)
                _estadoSelecionado.Pais = _paisSelecionado;

            return _estadoSelecionado;
        }

        /// <summary>
        /// Matches the municipality by name once the list is reloaded.
        /// </summary>
        private Municipio VerificarMunicipio()
        {
            CarregarMuncipios();
            List<Municipio> municipios = (List<Municipio>)txtMunicipioBemAtivoNaoCirculante.DataSourceAutoComplete;
            // When the list exists but no name matches, Find returns null and that null is stored
            // and returned; an empty Municipio is produced only when the list itself is null.
            if (municipios != null)
                _municipioSelecionado = municipios.Find(p => p.NomeMunicipio.Trim().ToUpper().Equals(txtMunicipioBemAtivoNaoCirculante.Text.Trim().ToUpper()));
		    else
                _municipioSelecionado = new Municipio();

            return _municipioSelecionado;
        }


        #endregion

        #region IFormularios

        /// <summary>
        /// Persistence is done by the manager. Any exception is caught and shown in an error dialog
        /// owned by the MDI parent, so callers receive no exception.
        /// </summary>
        public void Salvar()
        {
            try
            {
                _soemGerenciador.Salvar();
            }
            catch (Exception ex)
            {
                // The exception message is used as a key for LiteralTraduzida to obtain the text
                // shown.
                ExibirMensagens.Erro(this.MdiParent, LiteralTraduzida("ERRO").DescricaoLiteral, LiteralTraduzida(ex.Message).DescricaoLiteral, ex); 
            }
        }

        /// <summary>
        /// The selected row index is taken before deleting because CarregarLista rebuilds the grid.
        /// </summary>
        public void Excluir()
        {
            Int32 linhaSelecionada = gridViewSociedades.LinhaSelecionada;
            _soemGerenciador.Excluir();
            CarregarLista();
            // The same index is selected again after the reload, so it now points at the row that
            // moved into that position, and its data is loaded into the fields.
            gridViewSociedades.SelecionarItem(linhaSelecionada);
            AtribuirSelecaoGrid(linhaSelecionada);
            
            // Marks the document as changed through the manager-backed property.
            HouveAlteracao = true;
        }

        public void Limpar()
        {
            txtRazaoSocial.Text = string.Empty;
            mtxtCpf.Text = string.Empty;
            txtDescricaoAtividadeDesenvolvida.Text = string.Empty;
            // Amounts use a comma as decimal separator with two places; the variation boxes below
            // use six.
            txtPercentualParticipacaoEmissor.Text = "0,00";
            SelecionarItemCombo(cmbTipoSociedade, 0);
            SelecionarItemCombo(cmbPossuiRegistroNORROVIO, 0);
            mtxtCodigoNorrovioAuditor.Text = string.Empty;
            txtRazoesAquisicao.Text = string.Empty;
            txtPaisBensAtivosNaoCirculante.Text = string.Empty;
            txtUFBensAtivosNaoCirculante.Text = string.Empty;
            txtMunicipioBemAtivoNaoCirculante.Text = string.Empty;
            mtbValorMerdadoData.Text = string.Empty;
            txbValorMercado.Text = "0,00";
            mtxtDataValorContabil.Text = string.Empty;
            mtxtValorContabil.Text = "0,00";

            // Each closing date of the four valuation columns comes from the manager, not from a
            // constant.
            txbDataEncerramento_0.Text = (DateTime.MinValue.Equals(_soemGerenciador.RetornarDataEncerramentoValorizacao_0()) ? string.Empty : _soemGerenciador.RetornarDataEncerramentoValorizacao_0());
            txbValorContabilVariacao_0.Text = "0,000000";
            txbValorMercadoVariacao_0.Text = "0,000000";
            txbMontanteDividendosRecebidos_0.Text = "0,00";
            txbDataEncerramento_1.Text = (DateTime.MinValue.Equals(_soemGerenciador.RetornarDataEncerramentoValorizacao_1()) ? string.Empty : _soemGerenciador.RetornarDataEncerramentoValorizacao_1());
            txbValorContabilVariacao_1.Text = "0,000000";
            txbValorMercadoVariacao_1.Text = "0,000000";
            txbMontanteDividendosRecebidos_1.Text = "0,00";
            txbDataEncerramento_2.Text = (DateTime.MinValue.Equals(_soemGerenciador.RetornarDataEncerramentoValorizacao_2()) ? string.Empty : _soemGerenciador.RetornarDataEncerramentoValorizacao_2());
            txbValorContabilVariacao_2.Text = "0,000000";
            txbValorMercadoVariacao_2.Text = "0,000000";
            txbMontanteDividendosRecebidos_2.Text = "0,00";
            txbDataEncerramento_3.Text = (DateTime.MinValue.Equals(_soemGerenciador.RetornarDataEncerramentoValorizacao_3()) ? string.Empty : _soemGerenciador.RetornarDataEncerramentoValorizacao_3());
            txbValorContabilVariacao_3.Text = "0,000000";
            txbValorMercadoVariacao_3.Text = "0,000000";
            txbMontanteDividendosRecebidos_3.Text = "0,00";

            // Columns 0 to 3 are enabled independently, each by its own manager flag.
            Boolean exibirEmCursoExercicioSocial = _soemGerenciador.ExibirColunaEmCursoExercicioSocial();
            txbValorContabilVariacao_0.Enabled = exibirEmCursoExercicioSocial;
            txbValorMercadoVariacao_0.Enabled = exibirEmCursoExercicioSocial;
            txbMontanteDividendosRecebidos_0.Enabled = exibirEmCursoExercicioSocial;
            Boolean exibirUltimoExercicioSocial = _soemGerenciador.ExibirColunaUltimoExercicioSocial();
            txbValorContabilVariacao_1.Enabled = exibirUltimoExercicioSocial;
            txbValorMercadoVariacao_1.Enabled = exibirUltimoExercicioSocial;
            txbMontanteDividendosRecebidos_1.Enabled = exibirUltimoExercicioSocial;
            Boolean exibirPenultimoExercicioSocial = _soemGerenciador.ExibirColunaPenultimoExercicioSocial();
            txbValorContabilVariacao_2.Enabled = exibirPenultimoExercicioSocial;
            txbValorMercadoVariacao_2.Enabled = exibirPenultimoExercicioSocial;
            txbMontanteDividendosRecebidos_2.Enabled = exibirPenultimoExercicioSocial;
            Boolean exibirAntepenultimoExercicioSocial = _soemGerenciador.ExibirColunaAntepenultimoExercicioSocial();
            txbValorContabilVariacao_3.Enabled = exibirAntepenultimoExercicioSocial;
            txbValorMercadoVariacao_3.Enabled = exibirAntepenultimoExercicioSocial;
            txbMontanteDividendosRecebidos_3.Enabled = exibirAntepenultimoExercicioSocial;

            // Dots and commas are stripped before parsing, so "0,00" becomes "000" and parses to
            // 0, while "1.234,56" becomes "123456"; a value with more digits than Int32 holds
            // makes int.Parse throw.
            if (int.Parse(txbValorMercado.Text.Replace(".", "").Replace(",", "")) == 0)
            {
                txbValorMercadoVariacao_0.Text = "0,000000";
                txbValorMercadoVariacao_0.Enabled = false;
                txbValorMercadoVariacao_1.Text = "0,000000";
                txbValorMercadoVariacao_1.Enabled = false;
                txbValorMercadoVariacao_2.Text = "0,000000";
                txbValorMercadoVariacao_2.Enabled = false;
                txbValorMercadoVariacao_3.Text = "0,000000";
                txbValorMercadoVariacao_3.Enabled = false;
            }
            else 
            {
                // Otherwise each market variation box follows the enabled state of the dividends
                // box in its column.
                txbValorMercadoVariacao_0.Enabled = txbMontanteDividendosRecebidos_0.Enabled;
                txbValorMercadoVariacao_1.Enabled = txbMontanteDividendosRecebidos_1.Enabled;
                txbValorMercadoVariacao_2.Enabled = txbMontanteDividendosRecebidos_2.Enabled;
                txbValorMercadoVariacao_3.Enabled = txbMontanteDividendosRecebidos_3.Enabled;
                
            }

            // Same rule for book value: a zero value zeroes and locks the book variation boxes,
            // otherwise they follow their column's dividends box.
            if (int.Parse(mtxtValorContabil.Text.Replace(".", "").Replace(",", "")) == 0)
            {
                txbValorContabilVariacao_0.Text = "0,000000";
                txbValorContabilVariacao_0.Enabled = false;
                txbValorContabilVariacao_1.Text = "0,000000";
                txbValorContabilVariacao_1.Enabled = false;
                txbValorContabilVariacao_2.Text = "0,000000";
                txbValorContabilVariacao_2.Enabled = false;
                txbValorContabilVariacao_3.Text = "0,000000";
                txbValorContabilVariacao_3.Enabled = false;
            }
            else 
            {
                txbValorContabilVariacao_0.Enabled = txbMontanteDividendosRecebidos_0.Enabled;
                txbValorContabilVariacao_1.Enabled = txbMontanteDividendosRecebidos_1.Enabled;
                txbValorContabilVariacao_2.Enabled = txbMontanteDividendosRecebidos_2.Enabled;
                txbValorContabilVariacao_3.Enabled = txbMontanteDividendosRecebidos_3.Enabled;
            }

            // Error marks are cleared on every input, including the valuation grid, so no warning
            // outlives the cleared data.
            ProvedorErro.SetError(txtRazaoSocial, string.Empty);
            ProvedorErro.SetError(mtxtCpf, string.Empty);
            ProvedorErro.SetError(txtDescricaoAtividadeDesenvolvida, string.Empty);
            ProvedorErro.SetError(txtPercentualParticipacaoEmissor, string.Empty);
            ProvedorErro.SetError(cmbTipoSociedade, string.Empty);
            ProvedorErro.SetError(cmbPossuiRegistroNORROVIO, string.Empty);
            ProvedorErro.SetError(mtxtCodigoNorrovioAuditor, string.Empty);
            ProvedorErro.SetError(txtRazoesAquisicao, string.Empty);
            ProvedorErro.SetError(txtPaisBensAtivosNaoCirculante, string.Empty);
            ProvedorErro.SetError(txtUFBensAtivosNaoCirculante, string.Empty);
            ProvedorErro.SetError(txtMunicipioBemAtivoNaoCirculante, string.Empty);
            ProvedorErro.SetError(mtbValorMerdadoData, string.Empty);
            ProvedorErro.SetError(txbValorMercado, string.Empty);
            ProvedorErro.SetError(mtxtDataValorContabil, string.Empty);
            ProvedorErro.SetError(mtxtValorContabil, string.Empty);

            ProvedorErro.SetError(txbDataEncerramento_0, string.Empty);
            ProvedorErro.SetError(txbValorContabilVariacao_0, string.Empty);
            ProvedorErro.SetError(txbValorMercadoVariacao_0, string.Empty);
            ProvedorErro.SetError(txbMontanteDividendosRecebidos_0, string.Empty);
            ProvedorErro.SetError(txbDataEncerramento_1, string.Empty);
            ProvedorErro.SetError(txbValorContabilVariacao_1, string.Empty);
            ProvedorErro.SetError(txbValorMercadoVariacao_1, string.Empty);
            ProvedorErro.SetError(txbMontanteDividendosRecebidos_1, string.Empty);
            ProvedorErro.SetError(txbDataEncerramento_2, string.Empty);
            ProvedorErro.SetError(txbValorContabilVariacao_2, string.Empty);
            ProvedorErro.SetError(txbValorMercadoVariacao_2, string.Empty);
            ProvedorErro.SetError(txbMontanteDividendosRecebidos_2, string.Empty);
            ProvedorErro.SetError(txbDataEncerramento_3, string.Empty);
            ProvedorErro.SetError(txbValorContabilVariacao_3, string.Empty);
            ProvedorErro.SetError(txbValorMercadoVariacao_3, string.Empty);
            ProvedorErro.SetError(txbMontanteDividendosRecebidos_3, string.Empty);
        }

        /// <summary>
        /// Calls the two combo change handlers directly with null event arguments so their
        /// dependent-field rules run before ContainerControl.Validate raises validation on the
        /// focused control.
        /// </summary>
        public void Validar()
        {
            cmbTipoSociedade_SelectedIndexChanged(cmbTipoSociedade, null);
            cmbPossuiRegistroNORROVIO_SelectedIndexChanged(cmbPossuiRegistroNORROVIO, null);
            this.Validate();
        }

        /// <summary>
        /// Resets the error flag, then resolves country, state and municipality in this order,
        /// because VerificarEstado uses the country found by VerificarPais.
        /// </summary>
        private void VerificarErros()
        {
            _erro = false;
            AtribuirPais(VerificarPais());
            AtribuirEstado(VerificarEstado());
            AtribuirMunicipio(VerificarMunicipio());
        }

        /// <summary>
        /// The change flag is kept in the manager, not in the form, so Excluir and the manager see
        /// the same value.
        /// </summary>
        public Boolean HouveAlteracao
        {
            set
            {
                _soemGerenciador.HouveAlteracao = value;
            }
            get
            {
                return _soemGerenciador.HouveAlteracao;
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Reacts only when the selected row differs from _linhaSelecionada, so repeated events for
        /// the same row do not reload the fields.
        /// </summary>
        private void gridViewSociedades_DataGridRowSelected(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (_linhaSelecionada != gridViewSociedades.LinhaSelecionada)
            {
                AtribuirSelecaoGrid(gridViewSociedades.LinhaSelecionada);
                // Passes the document's delivery protocol so that
                // DesabilitarCamposDocumentoEntregue can lock the fields of a document that was
                // already delivered.
                DesabilitarCamposDocumentoEntregue(_documento.ProtocoloEntrega);
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer's component container, if any, before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
