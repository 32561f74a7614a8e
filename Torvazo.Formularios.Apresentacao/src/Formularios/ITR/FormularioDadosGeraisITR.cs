/*
 * Sets up a screen around one editable grid and, when it loads, builds a set of sample financial
 * entries. The constructor runs InitializeComponent, which creates the grid, sizes it to nearly
 * fill the client area and subscribes the load handler; nothing else in the class runs until the
 * screen is shown. The IFormulario members are thin: Validar passes straight to the inherited
 * Validate, Limpar does nothing, and HouveAlteracao is fixed at false. The load handler builds 100
 * InformacoesFinanceiras entries, ten account codes by ten yearly periods, each entry built from
 * new objects of its own.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torvazo.Formularios.Apresentacao.Controles;
using Torvazo.Formularios.Apresentacao.Interface;
using Torvazo.Formularios.Entidades;

namespace Torvazo.Formularios.Apresentacao.Formularios.ITR
{
    public partial class FormularioDadosGeraisITR : FormularioBase, IFormulario
    {
        /// <summary>
        /// Creates the screen; all layout and event wiring come from the designer half of this
        /// partial class.
        /// </summary>
        public FormularioDadosGeraisITR()
        {
            // Must stay the first call. It creates dgvEditavelITR at (3, 3) with size 613 x 362
            // inside a 618 x 367 client area, and sets its MensagemErro and TituloMensagemErro to
            // "CERTEZA_EXCLUIR" and "EXCLUIR_ITEM". It wraps the inherited ProvedorErro in
            // BeginInit/EndInit and hooks FormularioDadosGeraisITR_Load to Load. Without it the
            // grid field stays null and the load handler is never attached.
            InitializeComponent();
        }

        #region IFormularioBase Members

        public void Salvar()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Excluir()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Clearing leaves the screen as it is: the body is empty, so the grid and anything in it
        /// stay untouched when a caller asks to reset the screen.
        /// </summary>
        public void Limpar()
        {
        }

        /// <summary>
        /// Runs validation through the inherited Validate call. Because this method returns void, a
        /// caller of Validar gets no pass or fail result back from it.
        /// </summary>
        public void Validar()
        {
            // Validate comes from the base class chain, not from this class. Any error display
            // through ProvedorErro depends on handlers registered elsewhere, since none are set up
            // in this file or its designer half.
            Validate();
        }

        /// <summary>
        /// Reports whether the screen holds unsaved edits. It is a fixed value rather than one
        /// tracked from the grid, so edits made in dgvEditavelITR do not change it.
        /// </summary>
        public bool HouveAlteracao
        {
            // Always false, so any caller that asks before closing or navigating away sees no
            // pending changes and will not prompt.
            get { return false; }
        }

        #endregion

        /// <summary>
        /// Runs once when Load fires, after the constructor has built the grid. It fills a local
        /// list with ten blocks of ten entries, one block per account code, for 100 entries in all.
        /// Blocks run in code order "1", "1.1", "1.2", "1.3", "2", "2.1", "2.2", "2.3", "2.3.1",
        /// "2.3.2", so a dotted code follows the code it extends. Within a block the periods run
        /// from 1 to 10.
        /// </summary>
        private void FormularioDadosGeraisITR_Load(object sender, EventArgs e)
        {
            // The list is local to this handler and starts empty on every Load, so a second Load
            // would build a fresh set of 100 entries rather than add to an earlier one.
            List<InformacoesFinanceiras> lInformacoes = new List<InformacoesFinanceiras>();

            // Block for code "1", described "Conta 1" with the flag true. Each row pairs a period
            // number with a year: number n goes with year 2011 - n, so period 1 is 2010 and period
            // 4 (2011 - 4) is 2007. Every period starts on 1 January and ends on 1 December of its
            // year. Values are 2500 for period 1, 300 for period 2 and 100 for periods 3 to 10. A
            // new DatasExerciciosSociais and PlanoConta are built per row, so rows for the same
            // period or code share values but not instances.
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(1, new DateTime(2010, 1, 1), new DateTime(2010, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1", true), "Conta 1"), 2500, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(2, new DateTime(2009, 1, 1), new DateTime(2009, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1", true), "Conta 1"), 300, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(3, new DateTime(2008, 1, 1), new DateTime(2008, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1", true), "Conta 1"), 100, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(4, new DateTime(2007, 1, 1), new DateTime(2007, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1", true), "Conta 1"), 100, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(5, new DateTime(2006, 1, 1), new DateTime(2006, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1", true), "Conta 1"), 100, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(6, new DateTime(2005, 1, 1), new DateTime(2005, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1", true), "Conta 1"), 100, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(7, new DateTime(2004, 1, 1), new DateTime(2004, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1", true), "Conta 1"), 100, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(8, new DateTime(2003, 1, 1), new DateTime(2003, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1", true), "Conta 1"), 100, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(9, new DateTime(2002, 1, 1), new DateTime(2002, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1", true), "Conta 1"), 100, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(10, new DateTime(2001, 1, 1), new DateTime(2001, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1", true), "Conta 1"), 100, null));

            // Block for code "1.1", described "Conta 2" with the flag true. Values are 500, then 0
            // for period 2, 5 for period 3 and 9 for periods 4 to 10. The period numbers and dates
            // repeat the first block exactly, so each period number keeps the same year throughout
            // the list.
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(1, new DateTime(2010, 1, 1), new DateTime(2010, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.1", true), "Conta 2"), 500, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(2, new DateTime(2009, 1, 1), new DateTime(2009, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.1", true), "Conta 2"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(3, new DateTime(2008, 1, 1), new DateTime(2008, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.1", true), "Conta 2"), 5, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(4, new DateTime(2007, 1, 1), new DateTime(2007, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.1", true), "Conta 2"), 9, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(5, new DateTime(2006, 1, 1), new DateTime(2006, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.1", true), "Conta 2"), 9, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(6, new DateTime(2005, 1, 1), new DateTime(2005, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.1", true), "Conta 2"), 9, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(7, new DateTime(2004, 1, 1), new DateTime(2004, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.1", true), "Conta 2"), 9, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(8, new DateTime(2003, 1, 1), new DateTime(2003, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.1", true), "Conta 2"), 9, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(9, new DateTime(2002, 1, 1), new DateTime(2002, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.1", true), "Conta 2"), 9, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(10, new DateTime(2001, 1, 1), new DateTime(2001, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.1", true), "Conta 2"), 9, null));

            // Block for code "1.2" with the flag false and an empty description. All ten values
            // are 0. The three blocks built with the flag false ("1.2", "2.1", "2.2") are the only
            // ones with an empty description, and each holds only zeros.
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(1, new DateTime(2010, 1, 1), new DateTime(2010, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.2", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(2, new DateTime(2009, 1, 1), new DateTime(2009, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.2", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(3, new DateTime(2008, 1, 1), new DateTime(2008, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.2", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(4, new DateTime(2007, 1, 1), new DateTime(2007, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.2", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(5, new DateTime(2006, 1, 1), new DateTime(2006, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.2", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(6, new DateTime(2005, 1, 1), new DateTime(2005, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.2", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(7, new DateTime(2004, 1, 1), new DateTime(2004, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.2", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(8, new DateTime(2003, 1, 1), new DateTime(2003, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.2", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(9, new DateTime(2002, 1, 1), new DateTime(2002, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.2", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(10, new DateTime(2001, 1, 1), new DateTime(2001, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.2", false), ""), 0, null));

            // Block for code "1.3", described "Conta 4". It holds the only negative value in the
            // list's first half: period 1 (2010) is -2000 and period 2 (2009) is 300. Periods 3 to
            // 10 are 0.
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(1, new DateTime(2010, 1, 1), new DateTime(2010, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.3", true), "Conta 4"), -2000, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(2, new DateTime(2009, 1, 1), new DateTime(2009, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.3", true), "Conta 4"), 300, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(3, new DateTime(2008, 1, 1), new DateTime(2008, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.3", true), "Conta 4"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(4, new DateTime(2007, 1, 1), new DateTime(2007, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.3", true), "Conta 4"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(5, new DateTime(2006, 1, 1), new DateTime(2006, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.3", true), "Conta 4"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(6, new DateTime(2005, 1, 1), new DateTime(2005, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.3", true), "Conta 4"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(7, new DateTime(2004, 1, 1), new DateTime(2004, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.3", true), "Conta 4"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(8, new DateTime(2003, 1, 1), new DateTime(2003, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.3", true), "Conta 4"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(9, new DateTime(2002, 1, 1), new DateTime(2002, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.3", true), "Conta 4"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(10, new DateTime(2001, 1, 1), new DateTime(2001, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "1.3", true), "Conta 4"), 0, null));

            // Block for code "2", the second top-level code, described "Conta 5". Period 1 holds
            // 99999, the largest value in the list. Periods 2 and 3 hold 127 and 11, and periods 4
            // to 10 are 0.
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(1, new DateTime(2010, 1, 1), new DateTime(2010, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2", true), "Conta 5"), 99999, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(2, new DateTime(2009, 1, 1), new DateTime(2009, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2", true), "Conta 5"), 127, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(3, new DateTime(2008, 1, 1), new DateTime(2008, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2", true), "Conta 5"), 11, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(4, new DateTime(2007, 1, 1), new DateTime(2007, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2", true), "Conta 5"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(5, new DateTime(2006, 1, 1), new DateTime(2006, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2", true), "Conta 5"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(6, new DateTime(2005, 1, 1), new DateTime(2005, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2", true), "Conta 5"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(7, new DateTime(2004, 1, 1), new DateTime(2004, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2", true), "Conta 5"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(8, new DateTime(2003, 1, 1), new DateTime(2003, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2", true), "Conta 5"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(9, new DateTime(2002, 1, 1), new DateTime(2002, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2", true), "Conta 5"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(10, new DateTime(2001, 1, 1), new DateTime(2001, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2", true), "Conta 5"), 0, null));

            // Block for code "2.1" with the flag false, an empty description and 0 in every
            // period. It mirrors the "1.2" block except for the code.
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(1, new DateTime(2010, 1, 1), new DateTime(2010, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.1", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(2, new DateTime(2009, 1, 1), new DateTime(2009, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.1", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(3, new DateTime(2008, 1, 1), new DateTime(2008, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.1", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(4, new DateTime(2007, 1, 1), new DateTime(2007, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.1", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(5, new DateTime(2006, 1, 1), new DateTime(2006, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.1", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(6, new DateTime(2005, 1, 1), new DateTime(2005, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.1", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(7, new DateTime(2004, 1, 1), new DateTime(2004, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.1", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(8, new DateTime(2003, 1, 1), new DateTime(2003, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.1", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(9, new DateTime(2002, 1, 1), new DateTime(2002, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.1", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(10, new DateTime(2001, 1, 1), new DateTime(2001, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.1", false), ""), 0, null));

            // Block for code "2.2", built the same way as "2.1": flag false, empty description,
            // all ten values 0.
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(1, new DateTime(2010, 1, 1), new DateTime(2010, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.2", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(2, new DateTime(2009, 1, 1), new DateTime(2009, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.2", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(3, new DateTime(2008, 1, 1), new DateTime(2008, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.2", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(4, new DateTime(2007, 1, 1), new DateTime(2007, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.2", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(5, new DateTime(2006, 1, 1), new DateTime(2006, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.2", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(6, new DateTime(2005, 1, 1), new DateTime(2005, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.2", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(7, new DateTime(2004, 1, 1), new DateTime(2004, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.2", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(8, new DateTime(2003, 1, 1), new DateTime(2003, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.2", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(9, new DateTime(2002, 1, 1), new DateTime(2002, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.2", false), ""), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(10, new DateTime(2001, 1, 1), new DateTime(2001, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.2", false), ""), 0, null));


            // Block for code "2.3", described "Conta 8", with 1000 in period 1 (2010) and 0 in
            // periods 2 to 10. It is the only code that is extended further: the two blocks after
            // it use "2.3.1" and "2.3.2".
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(1, new DateTime(2010, 1, 1), new DateTime(2010, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3", true), "Conta 8"), 1000, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(2, new DateTime(2009, 1, 1), new DateTime(2009, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3", true), "Conta 8"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(3, new DateTime(2008, 1, 1), new DateTime(2008, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3", true), "Conta 8"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(4, new DateTime(2007, 1, 1), new DateTime(2007, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3", true), "Conta 8"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(5, new DateTime(2006, 1, 1), new DateTime(2006, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3", true), "Conta 8"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(6, new DateTime(2005, 1, 1), new DateTime(2005, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3", true), "Conta 8"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(7, new DateTime(2004, 1, 1), new DateTime(2004, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3", true), "Conta 8"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(8, new DateTime(2003, 1, 1), new DateTime(2003, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3", true), "Conta 8"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(9, new DateTime(2002, 1, 1), new DateTime(2002, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3", true), "Conta 8"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(10, new DateTime(2001, 1, 1), new DateTime(2001, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3", true), "Conta 8"), 0, null));


            // Block for code "2.3.1", described "Conta 9", the first of the two three-part codes.
            // Period 1 is 300 and periods 2 to 10 are 0.
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(1, new DateTime(2010, 1, 1), new DateTime(2010, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3.1", true), "Conta 9"), 300, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(2, new DateTime(2009, 1, 1), new DateTime(2009, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3.1", true), "Conta 9"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(3, new DateTime(2008, 1, 1), new DateTime(2008, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3.1", true), "Conta 9"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(4, new DateTime(2007, 1, 1), new DateTime(2007, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3.1", true), "Conta 9"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(5, new DateTime(2006, 1, 1), new DateTime(2006, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3.1", true), "Conta 9"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(6, new DateTime(2005, 1, 1), new DateTime(2005, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3.1", true), "Conta 9"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(7, new DateTime(2004, 1, 1), new DateTime(2004, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3.1", true), "Conta 9"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(8, new DateTime(2003, 1, 1), new DateTime(2003, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3.1", true), "Conta 9"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(9, new DateTime(2002, 1, 1), new DateTime(2002, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3.1", true), "Conta 9"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(10, new DateTime(2001, 1, 1), new DateTime(2001, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3.1", true), "Conta 9"), 0, null));

            // Last block, code "2.3.2", described "Conta 10". Period 1 is 700 and period 2 (2009)
            // is -13, the only negative value outside the "1.3" block. Periods 3 to 10 are 0 for
            // period 3 and 7 for periods 4 to 10. This is the final block, so after the handler
            // runs the list holds 10 codes times 10 periods, 100 entries in all.
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(1, new DateTime(2010, 1, 1), new DateTime(2010, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3.2", true), "Conta 10"), 700, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(2, new DateTime(2009, 1, 1), new DateTime(2009, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3.2", true), "Conta 10"), -13, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(3, new DateTime(2008, 1, 1), new DateTime(2008, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3.2", true), "Conta 10"), 0, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(4, new DateTime(2007, 1, 1), new DateTime(2007, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3.2", true), "Conta 10"), 7, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(5, new DateTime(2006, 1, 1), new DateTime(2006, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3.2", true), "Conta 10"), 7, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(6, new DateTime(2005, 1, 1), new DateTime(2005, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3.2", true), "Conta 10"), 7, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(7, new DateTime(2004, 1, 1), new DateTime(2004, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3.2", true), "Conta 10"), 7, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(8, new DateTime(2003, 1, 1), new DateTime(2003, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3.2", true), "Conta 10"), 7, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(9, new DateTime(2002, 1, 1), new DateTime(2002, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3.2", true), "Conta 10"), 7, null));
            lInformacoes.Add(new InformacoesFinanceiras(new DatasExerciciosSociais(10, new DateTime(2001, 1, 1), new DateTime(2001, 12, 1)), new DetalhePlanoConta(null, new PlanoConta(null, "2.3.2", true), "Conta 10"), 7, null));
        }

        private void buttonPadrao1_Click(object sender, EventArgs e)
        {
           
        }
    }
}
