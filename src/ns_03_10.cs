/*
 * Shows a service-invoice report in a Crystal Reports viewer, built from rows the caller passes
 * in. The constructor copies the caller's DataTable into the typed table dts3.nota with constraint
 * checks off. The Shown handler then binds that table to the report held in ns_01, copies the
 * choices from the shared Ns_03_00.ns_03_00 form into the report's named parameters, and finally
 * hands the report to the viewer. Parameter values are read when the form is first shown, not when
 * it is built, so that shared form must still exist and hold the user's options at that moment.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using Mestre.Properties;
using Mestre;

namespace nota
{
    public partial class Ns_03_10 : Meus_Controles.Form_pai2
    {
        /// <summary>
        /// One report instance per form, created with the form; the same object later gets the data
        /// source and every parameter, then becomes the viewer's source.
        /// </summary>
        private Ns_03_01 ns_01 = new Ns_03_01();

        /// <summary>
        /// ds is changed by this constructor: its Constraints collection is emptied, so the
        /// caller's table loses any key or unique rules after the call.
        /// </summary>
        public Ns_03_10(DataTable ds)
        {
            // Must run first, since dts3 is created inside InitializeComponent; using it earlier
            // would throw a NullReferenceException.
            InitializeComponent();
            //limpando constrains do dataset
            ds.Constraints.Clear();
            // With enforcement off, merged rows that break the typed table's keys or column rules
            // do not raise a ConstraintException.
            dts3.EnforceConstraints = false; //desativa temporariamente as constraints
            dts3.EnforceConstraints = false; //desativa temporariamente as constraints
            // Copies the caller's rows into the typed nota table, which is the table the report is
            // later bound to.
            dts3.nota.Merge(ds);
        }

        /// <summary>
        /// Runs on the form's Shown event, wired in the designer, so it executes once, after the
        /// form is first displayed; every option comes from the static Ns_03_00.ns_03_00 instance,
        /// and a null there would throw before the viewer gets the report.
        /// </summary>
        private void Ns_03_10_Shown(object sender, EventArgs e)
        {
            // Binds the merged rows to the report before any parameter is set.
            ns_01.SetDataSource(this.dts3.nota);
            // resumido
            ParameterValues codigo19 = new ParameterValues();
            // Each parameter follows the same three steps: a discrete value holding one setting, a
            // fresh ParameterValues holding only that value, then ApplyCurrentValues on the field
            // looked up by name; each name string must match a parameter defined in the report.
            ParameterDiscreteValue discreteValue19 = new ParameterDiscreteValue();
            // The radio state travels as a boolean, true when the summary option is selected.
            discreteValue19.Value = Ns_03_00.ns_03_00.radioResumido.Checked;
            // Each field gets a collection with only its own value.
            codigo19 = new ParameterValues { discreteValue19 };
            // ApplyCurrentValues replaces the field's current values with this one-item
            // collection.
            ns_01.DataDefinition.ParameterFields["resumido"].ApplyCurrentValues(codigo19);
            //data inicial
            ParameterDiscreteValue discreteValue = new ParameterDiscreteValue();
            // .Date drops the time of day, so a picker set to 14:35 on a day passes midnight of
            // that day; the final date below is handled the same way.
            discreteValue.Value = Ns_03_00.ns_03_00.dateInicial.Value.Date;
            codigo19 = new ParameterValues { discreteValue };
            ns_01.DataDefinition.ParameterFields["data_inicial"].ApplyCurrentValues(codigo19);
            //data final
            ParameterDiscreteValue discreteValue2 = new ParameterDiscreteValue();
            discreteValue2.Value = Ns_03_00.ns_03_00.dateFinal.Value.Date;
            codigo19 = new ParameterValues { discreteValue2 };
            ns_01.DataDefinition.ParameterFields["data_final"].ApplyCurrentValues(codigo19);
            //empresa
            ParameterDiscreteValue discreteValue3 = new ParameterDiscreteValue();
            // The company name comes from the static Ge_00_00.mestre instance, read at show time.
            discreteValue3.Value = Mestre.Ge_00_00.mestre.nome_empresa;
            codigo19 = new ParameterValues { discreteValue3 };
            ns_01.DataDefinition.ParameterFields["empresa"].ApplyCurrentValues(codigo19);
            //usuario
            ParameterDiscreteValue discreteValue4 = new ParameterDiscreteValue();
            // The user name is read from application settings when the form is shown, not when it
            // is built.
            discreteValue4.Value = Settings.Default.SettingUsuario;
            codigo19 = new ParameterValues { discreteValue4 };
            ns_01.DataDefinition.ParameterFields["usuario"].ApplyCurrentValues(codigo19);
            //tipo do relatorio
            ParameterDiscreteValue discreteValue16 = new ParameterDiscreteValue();
            // Any state other than radioTransmitidas being checked, including neither radio
            // checked, yields the cancelled-notes title.
            discreteValue16.Value = Ns_03_00.ns_03_00.radioTransmitidas.Checked ? "Relatório de NFS-e Transmitidas" : "Relatório de NFS-e Canceladas";
            codigo19 = new ParameterValues { discreteValue16 };
            ns_01.DataDefinition.ParameterFields["tipo_relat"].ApplyCurrentValues(codigo19);
            // tipo do documento: DPS ou RPS
            ParameterDiscreteValue docValor = new ParameterDiscreteValue();
            // Same rule: only a checked rbNfsNacional gives "DPS"; anything else gives "RPS".
            docValor.Value = Ns_03_00.ns_03_00.rbNfsNacional.Checked ? "DPS" : "RPS";
            codigo19 = new ParameterValues { docValor };
            ns_01.DataDefinition.ParameterFields["tipo_doc"].ApplyCurrentValues(codigo19);
            //nota
            ParameterDiscreteValue discreteValue5 = new ParameterDiscreteValue();
            // From here to csll, each checkbox's Checked value is passed unchanged as a boolean to
            // the parameter named in the comment above it.
            discreteValue5.Value = Ns_03_00.ns_03_00.ckNota.Checked;
            codigo19 = new ParameterValues { discreteValue5 };
            ns_01.DataDefinition.ParameterFields["nota"].ApplyCurrentValues(codigo19);
            //rps
            ParameterDiscreteValue discreteValue6 = new ParameterDiscreteValue();
            discreteValue6.Value = Ns_03_00.ns_03_00.ckRps.Checked;
            codigo19 = new ParameterValues { discreteValue6 };
            ns_01.DataDefinition.ParameterFields["rps"].ApplyCurrentValues(codigo19);
            //serie
            ParameterDiscreteValue discreteValue7 = new ParameterDiscreteValue();
            discreteValue7.Value = Ns_03_00.ns_03_00.ckSerie.Checked;
            codigo19 = new ParameterValues { discreteValue7 };
            ns_01.DataDefinition.ParameterFields["serie"].ApplyCurrentValues(codigo19);
            //data
            ParameterDiscreteValue discreteValue8 = new ParameterDiscreteValue();
            discreteValue8.Value = Ns_03_00.ns_03_00.ckData.Checked;
            codigo19 = new ParameterValues { discreteValue8 };
            ns_01.DataDefinition.ParameterFields["data"].ApplyCurrentValues(codigo19);
            //tomador
            ParameterDiscreteValue discreteValue9 = new ParameterDiscreteValue();
            discreteValue9.Value = Ns_03_00.ns_03_00.ckTomador.Checked;
            codigo19 = new ParameterValues { discreteValue9 };
            ns_01.DataDefinition.ParameterFields["tomador"].ApplyCurrentValues(codigo19);
            //total
            ParameterDiscreteValue discreteValue10 = new ParameterDiscreteValue();
            discreteValue10.Value = Ns_03_00.ns_03_00.ckTotal.Checked;
            codigo19 = new ParameterValues { discreteValue10 };
            ns_01.DataDefinition.ParameterFields["total"].ApplyCurrentValues(codigo19);
            //lote
            ParameterDiscreteValue discreteValue11 = new ParameterDiscreteValue();
            discreteValue11.Value = Ns_03_00.ns_03_00.ckLote.Checked;
            codigo19 = new ParameterValues { discreteValue11 };
            ns_01.DataDefinition.ParameterFields["lote"].ApplyCurrentValues(codigo19);
            //iss
            ParameterDiscreteValue discreteValue12 = new ParameterDiscreteValue();
            discreteValue12.Value = Ns_03_00.ns_03_00.ckIss.Checked;
            codigo19 = new ParameterValues { discreteValue12 };
            ns_01.DataDefinition.ParameterFields["iss"].ApplyCurrentValues(codigo19);
            //irrf
            ParameterDiscreteValue discreteValue13 = new ParameterDiscreteValue();
            discreteValue13.Value = Ns_03_00.ns_03_00.ckIrrf.Checked;
            codigo19 = new ParameterValues { discreteValue13 };
            ns_01.DataDefinition.ParameterFields["irrf"].ApplyCurrentValues(codigo19);
            //inss
            ParameterDiscreteValue discreteValue14 = new ParameterDiscreteValue();
            discreteValue14.Value = Ns_03_00.ns_03_00.ckInss.Checked;
            codigo19 = new ParameterValues { discreteValue14 };
            ns_01.DataDefinition.ParameterFields["inss"].ApplyCurrentValues(codigo19);
            //pis
            ParameterDiscreteValue discreteValue15 = new ParameterDiscreteValue();
            discreteValue15.Value = Ns_03_00.ns_03_00.ckPis.Checked;
            codigo19 = new ParameterValues { discreteValue15 };
            ns_01.DataDefinition.ParameterFields["pis"].ApplyCurrentValues(codigo19);
            //cofins
            ParameterDiscreteValue discreteValue17 = new ParameterDiscreteValue();
            discreteValue17.Value = Ns_03_00.ns_03_00.ckCofins.Checked;
            codigo19 = new ParameterValues { discreteValue17 };
            ns_01.DataDefinition.ParameterFields["cofins"].ApplyCurrentValues(codigo19);
            //csll
            ParameterDiscreteValue discreteValue18 = new ParameterDiscreteValue();
            discreteValue18.Value = Ns_03_00.ns_03_00.ckCsll.Checked;
            codigo19 = new ParameterValues { discreteValue18 };
            ns_01.DataDefinition.ParameterFields["csll"].ApplyCurrentValues(codigo19);

            // Parameter names here differ from the checkbox names: ckServico feeds "servico",
            // ckOutras feeds "outras_retencoes" and ckValorIss feeds "valor_iss_retido", so
            // renaming either side must keep this pairing.
            ParameterDiscreteValue discreteValue20 = new ParameterDiscreteValue();
            discreteValue20.Value = Ns_03_00.ns_03_00.ckServico.Checked;
            codigo19 = new ParameterValues { discreteValue20 };
            ns_01.DataDefinition.ParameterFields["servico"].ApplyCurrentValues(codigo19);

            ParameterDiscreteValue discreteValue21 = new ParameterDiscreteValue();
            discreteValue21.Value = Ns_03_00.ns_03_00.ckDescontoIncond.Checked;
            codigo19 = new ParameterValues { discreteValue21 };
            ns_01.DataDefinition.ParameterFields["desc_incondicionado"].ApplyCurrentValues(codigo19);

            ParameterDiscreteValue discreteValue22 = new ParameterDiscreteValue();
            discreteValue22.Value = Ns_03_00.ns_03_00.ckDescontoCond.Checked;
            codigo19 = new ParameterValues { discreteValue22 };
            ns_01.DataDefinition.ParameterFields["desc_condicionado"].ApplyCurrentValues(codigo19);

            ParameterDiscreteValue discreteValue23 = new ParameterDiscreteValue();
            discreteValue23.Value = Ns_03_00.ns_03_00.ckBaseCalculo.Checked;
            codigo19 = new ParameterValues { discreteValue23 };
            ns_01.DataDefinition.ParameterFields["base_calculo"].ApplyCurrentValues(codigo19);

            ParameterDiscreteValue discreteValue24 = new ParameterDiscreteValue();
            discreteValue24.Value = Ns_03_00.ns_03_00.ckDeducao.Checked;
            codigo19 = new ParameterValues { discreteValue24 };
            ns_01.DataDefinition.ParameterFields["deducao"].ApplyCurrentValues(codigo19);

            ParameterDiscreteValue discreteValue25 = new ParameterDiscreteValue();
            discreteValue25.Value = Ns_03_00.ns_03_00.ckOutras.Checked;
            codigo19 = new ParameterValues { discreteValue25 };
            ns_01.DataDefinition.ParameterFields["outras_retencoes"].ApplyCurrentValues(codigo19);

            ParameterDiscreteValue discreteValue26 = new ParameterDiscreteValue();
            discreteValue26.Value = Ns_03_00.ns_03_00.ckIssRetido.Checked;
            codigo19 = new ParameterValues { discreteValue26 };
            ns_01.DataDefinition.ParameterFields["iss_retido"].ApplyCurrentValues(codigo19);

            ParameterDiscreteValue discreteValue27 = new ParameterDiscreteValue();
            discreteValue27.Value = Ns_03_00.ns_03_00.ckValorIss.Checked;
            codigo19 = new ParameterValues { discreteValue27 };
            ns_01.DataDefinition.ParameterFields["valor_iss_retido"].ApplyCurrentValues(codigo19);

            ParameterDiscreteValue discreteValue28 = new ParameterDiscreteValue();
            // Unlike the earlier flags, ibs receives the negation: an unchecked ckIbs sends true
            // and a checked one sends false.
            discreteValue28.Value = !Ns_03_00.ns_03_00.ckIbs.Checked;
            codigo19 = new ParameterValues { discreteValue28 };
            ns_01.DataDefinition.ParameterFields["ibs"].ApplyCurrentValues(codigo19);

            ParameterDiscreteValue discreteValue29 = new ParameterDiscreteValue();
            // cbs is negated the same way as ibs: unchecked sends true, checked sends false.
            discreteValue29.Value = !Ns_03_00.ns_03_00.ckCbs.Checked;
            codigo19 = new ParameterValues { discreteValue29 };
            // After this last parameter, the report holds its data and every value, and it is then
            // handed to the viewer as its source.
            ns_01.DataDefinition.ParameterFields["cbs"].ApplyCurrentValues(codigo19);


            /* atribui a fonte de dados*/
            this.rptServico.ReportSource = ns_01;
        }
    }
}
