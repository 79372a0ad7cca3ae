/*
 * Opens one of four report classes in a docked report viewer, chosen by the text passed to the
 * constructor. On load it first fills two local tables for the current company and user, then
 * builds the chosen report. That report's rows come from the dataset held by
 * `Ge_84_00.frmGe_84_00`. Its four parameters are the company name, the start and end dates of
 * that form's two date pickers, and the user name. The other form's static members must already be
 * set before this form loads.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using Meus_Controles;

namespace nota
{
    public partial class Ge_84_20 : Form
    {
        /// <summary>
        /// Report selector copied from the constructor; compared case-sensitively against four
        /// literals in the load handler, so any other value leaves the viewer with no report.
        /// </summary>
        string tipo_ = "";

        /// <summary>
        /// `InitializeComponent` runs first so the viewer, table adapters and datasets exist before
        /// `Ge_84_20_Load` uses them.
        /// </summary>
        public Ge_84_20(string tipo)
        {
            InitializeComponent();

            tipo_ = tipo;
        }

        private void Ge_84_20_Load(object sender, EventArgs e)
        {
            // Loads the company's `diversos` rows; the designer sets `ClearBeforeFill`, so
            // reopening replaces rows instead of appending. Every branch reads row 0, so this
            // table needs at least one row.
            this.diversosTableAdapter.FillBy(this.dts2.diversos, Ge_84_00.frmGe_84_00.Empresa);
            // Fills this form's own `empresa_senhas` table for the company and the saved user
            // setting; only the `usuario` parameter uses it, and its row 0 is read
            // unconditionally.
            this.empresa_senhasTableAdapter.FillByUsuario(this.dts3.empresa_senhas, Ge_84_00.frmGe_84_00.Empresa, global::Mestre.Properties.Settings.Default.SettingUsuario);

            // The four branches test distinct literals, so at most one runs. Each builds its
            // report class with an identical sequence of data source and parameters.
            if (tipo_ == "PROCESSADAS")
            {
                Ge_84_10 objrptR = new Ge_84_10();
                // The report's records come from the other form's dataset, not from this form's
                // `dts3`, which serves only the `usuario` parameter.
                objrptR.SetDataSource(Ge_84_00.frmGe_84_00.dts3);

                // Each parameter gets a fresh `ParameterValues` holding one discrete value.
                // `ApplyCurrentValues` then binds it by name, so the string must match a parameter
                // defined in the report.
                ParameterValues CurrentValues0 = new ParameterValues();
                ParameterDiscreteValue discreteValueNF0 = new ParameterDiscreteValue();
                discreteValueNF0.Value = dts2.diversos[0].nome;
                CurrentValues0.Add(discreteValueNF0);
                objrptR.DataDefinition.ParameterFields["nome_empresa"].ApplyCurrentValues(CurrentValues0);

                ParameterValues CurrentValues = new ParameterValues();
                ParameterDiscreteValue discreteValueNF = new ParameterDiscreteValue();
                // `.Date` drops the time of day, so a picker showing 14:35 on a day passes that
                // day at 00:00, keeping the range boundaries at whole days.
                discreteValueNF.Value = Ge_84_00.frmGe_84_00.dateTimePicker_inicial.Value.Date;
                CurrentValues.Add(discreteValueNF);
                objrptR.DataDefinition.ParameterFields["data_inicial"].ApplyCurrentValues(CurrentValues);

                ParameterValues CurrentValues1 = new ParameterValues();
                ParameterDiscreteValue discreteValueNF1 = new ParameterDiscreteValue();
                // The end date is also truncated to midnight. Whether records later that day are
                // included depends on how the report compares against this value.
                discreteValueNF1.Value = Ge_84_00.frmGe_84_00.dateTimePicker_final.Value.Date;
                CurrentValues1.Add(discreteValueNF1);
                objrptR.DataDefinition.ParameterFields["data_final"].ApplyCurrentValues(CurrentValues1);

                ParameterValues CurrentValues2 = new ParameterValues();
                ParameterDiscreteValue discreteValueNF2 = new ParameterDiscreteValue();
                // Takes the user name from the first row filled by `FillByUsuario`. An empty
                // result makes this index throw before the report is shown.
                discreteValueNF2.Value = dts3.empresa_senhas[0].usuario;                
                CurrentValues2.Add(discreteValueNF2);
                objrptR.DataDefinition.ParameterFields["usuario"].ApplyCurrentValues(CurrentValues2);

                // Assigning `ReportSource` only after all four parameters are applied lets the
                // viewer render without prompting for missing values.
                crv.ReportSource = objrptR;
            }

            // Same setup as the processed branch, but builds `Ge_84_30` from the same shared
            // dataset and parameters.
            if (tipo_ == "CANCELADAS")
            {
                Ge_84_30 objrptR = new Ge_84_30();
                objrptR.SetDataSource(Ge_84_00.frmGe_84_00.dts3);

                ParameterValues CurrentValues0 = new ParameterValues();
                ParameterDiscreteValue discreteValueNF0 = new ParameterDiscreteValue();
                discreteValueNF0.Value = dts2.diversos[0].nome;
                CurrentValues0.Add(discreteValueNF0);
                objrptR.DataDefinition.ParameterFields["nome_empresa"].ApplyCurrentValues(CurrentValues0);

                ParameterValues CurrentValues = new ParameterValues();
                ParameterDiscreteValue discreteValueNF = new ParameterDiscreteValue();
                discreteValueNF.Value = Ge_84_00.frmGe_84_00.dateTimePicker_inicial.Value.Date;
                CurrentValues.Add(discreteValueNF);
                objrptR.DataDefinition.ParameterFields["data_inicial"].ApplyCurrentValues(CurrentValues);

                ParameterValues CurrentValues1 = new ParameterValues();
                ParameterDiscreteValue discreteValueNF1 = new ParameterDiscreteValue();
                discreteValueNF1.Value = Ge_84_00.frmGe_84_00.dateTimePicker_final.Value.Date;
                CurrentValues1.Add(discreteValueNF1);
                objrptR.DataDefinition.ParameterFields["data_final"].ApplyCurrentValues(CurrentValues1);

                ParameterValues CurrentValues2 = new ParameterValues();
                ParameterDiscreteValue discreteValueNF2 = new ParameterDiscreteValue();
                discreteValueNF2.Value = dts3.empresa_senhas[0].usuario;
                CurrentValues2.Add(discreteValueNF2);
                objrptR.DataDefinition.ParameterFields["usuario"].ApplyCurrentValues(CurrentValues2);

                crv.ReportSource = objrptR;
            }

            // Builds `Ge_84_40` with the identical data source and four parameters.
            if (tipo_ == "ERROS")
            {
                Ge_84_40 objrptR = new Ge_84_40();
                objrptR.SetDataSource(Ge_84_00.frmGe_84_00.dts3);

                ParameterValues CurrentValues0 = new ParameterValues();
                ParameterDiscreteValue discreteValueNF0 = new ParameterDiscreteValue();
                discreteValueNF0.Value = dts2.diversos[0].nome;
                CurrentValues0.Add(discreteValueNF0);
                objrptR.DataDefinition.ParameterFields["nome_empresa"].ApplyCurrentValues(CurrentValues0);

                ParameterValues CurrentValues = new ParameterValues();
                ParameterDiscreteValue discreteValueNF = new ParameterDiscreteValue();
                discreteValueNF.Value = Ge_84_00.frmGe_84_00.dateTimePicker_inicial.Value.Date;
                CurrentValues.Add(discreteValueNF);
                objrptR.DataDefinition.ParameterFields["data_inicial"].ApplyCurrentValues(CurrentValues);

                ParameterValues CurrentValues1 = new ParameterValues();
                ParameterDiscreteValue discreteValueNF1 = new ParameterDiscreteValue();
                discreteValueNF1.Value = Ge_84_00.frmGe_84_00.dateTimePicker_final.Value.Date;
                CurrentValues1.Add(discreteValueNF1);
                objrptR.DataDefinition.ParameterFields["data_final"].ApplyCurrentValues(CurrentValues1);

                ParameterValues CurrentValues2 = new ParameterValues();
                ParameterDiscreteValue discreteValueNF2 = new ParameterDiscreteValue();
                discreteValueNF2.Value = dts3.empresa_senhas[0].usuario;
                CurrentValues2.Add(discreteValueNF2);
                objrptR.DataDefinition.ParameterFields["usuario"].ApplyCurrentValues(CurrentValues2);

                crv.ReportSource = objrptR;
            }

            // Builds `Ge_84_50` the same way. If `tipo_` matched none of the four literals,
            // `crv.ReportSource` stays unset and the viewer opens empty.
            if (tipo_ == "LOTES")
            {
                Ge_84_50 objrptR = new Ge_84_50();
                objrptR.SetDataSource(Ge_84_00.frmGe_84_00.dts3);

                ParameterValues CurrentValues0 = new ParameterValues();
                ParameterDiscreteValue discreteValueNF0 = new ParameterDiscreteValue();
                discreteValueNF0.Value = dts2.diversos[0].nome;
                CurrentValues0.Add(discreteValueNF0);
                objrptR.DataDefinition.ParameterFields["nome_empresa"].ApplyCurrentValues(CurrentValues0);

                ParameterValues CurrentValues = new ParameterValues();
                ParameterDiscreteValue discreteValueNF = new ParameterDiscreteValue();
                discreteValueNF.Value = Ge_84_00.frmGe_84_00.dateTimePicker_inicial.Value.Date;
                CurrentValues.Add(discreteValueNF);
                objrptR.DataDefinition.ParameterFields["data_inicial"].ApplyCurrentValues(CurrentValues);

                ParameterValues CurrentValues1 = new ParameterValues();
                ParameterDiscreteValue discreteValueNF1 = new ParameterDiscreteValue();
                discreteValueNF1.Value = Ge_84_00.frmGe_84_00.dateTimePicker_final.Value.Date;
                CurrentValues1.Add(discreteValueNF1);
                objrptR.DataDefinition.ParameterFields["data_final"].ApplyCurrentValues(CurrentValues1);

                ParameterValues CurrentValues2 = new ParameterValues();
                ParameterDiscreteValue discreteValueNF2 = new ParameterDiscreteValue();
                discreteValueNF2.Value = dts3.empresa_senhas[0].usuario;
                CurrentValues2.Add(discreteValueNF2);
                objrptR.DataDefinition.ParameterFields["usuario"].ApplyCurrentValues(CurrentValues2);

                crv.ReportSource = objrptR;
            }
        }
    }
}
