/*
 * Loads a saved CT-e back into the editing form and e-mails a generated CT-e file to the tomador.
 * ImportarCTe resets the form with Novo, reads the stored note row and its saved XML from the
 * database, and parses that XML into dsCTe. It then fills header fields, the tomador and the
 * mode-specific transport fields. It also rebuilds the chain of detail tables: deliveries, then
 * components, notes, load and transport units, seals and prior documents. Each child row is linked
 * to its parent through the id of the row just added. Finally it fills ICMS and totals and runs
 * the form's validation handler to recompute calculations. EnviarEmail looks up the tomador's
 * e-mail by the record id that ImportarCTe stored in txtCNPJTomador.Tag and sends the given file
 * over SMTP using ConfigEmail settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace nota
{
    public partial class Cp_06_00 : Meus_Controles.Form_pai3
    {
        #region Importar CTe
        /// <summary>
        /// Rebuilds the form from CT-e number numero_cte_imp of the current company. It needs both
        /// the nota row (uso = uso_cte) and a nota_calculos row, whose descricao column holds the
        /// CT-e XML; if either is missing, only the reset done by Novo takes effect for the header
        /// and detail fields. The XML is read into dsCTe with schema inference, so each XML element
        /// becomes a table and nested elements are joined by id columns such as det_id and
        /// infNFe_id. The method walks these ids to rebuild the parent/child rows of the form's
        /// DataTables, then fills tax and total fields and triggers recalculation.
        /// </summary>
        public void ImportarCTe(int numero_cte_imp)
        {
            //Pegando CTe a ser importado
            Novo();
            // Novo runs first so that every field this import does not touch keeps its reset
            // value; the error and warning lists are cleared so messages from an earlier CT-e
            // don't carry over.
            tabMae.SelectedTab = tabCTe;
            dtErros.Rows.Clear();
            dtAvisos.Rows.Clear();
            DataTable dtInc = new DataTable();
            //Carregando Cte
            dtInc.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM nota WHERE uso = " + uso_cte + " AND empresa_id = " + Empresa + " AND nota = " + numero_cte_imp).Tables[0]);
            //Caregando XML CTe
            DataTable dt2 = new DataTable();
            // Only the first returned row is used below; its descricao column is read as the CT-e
            // XML text.
            dt2.Merge(ConsultaSQL.RetornaDataSet("SELECT numero, descricao, percentual, nome_calculo  FROM nota_calculos WHERE empresa_id = " + Empresa + " AND tipo_nota = " + 33 + " AND numero = " + numero_cte_imp).Tables[0]);

            Mestre.classes.sql_padrao1 sqlPadrao = new Mestre.classes.sql_padrao1();
            // Both lookups must succeed before anything from the XML is applied.
            if (dt2.Rows.Count > 0)
            {
                if (dtInc.Rows.Count > 0)
                {
                    // The observation box is filled from the note row's telefone column.
                    txtObs.Text = dtInc.Rows[0]["telefone"].ToString();
                    // numero_cte is reset to 0 so the imported data is treated as a new CT-e
                    // rather than the stored one.
                    numero_cte = 0;

                    // string.Join over a single-element array just yields the cliente_id itself,
                    // so the IN list holds one id.
                    DataTable carrega_dados = sqlPadrao.CarregaDiversos(" AND d.record_id in (" + string.Join(",", new string[] { dtInc.Rows[0]["cliente_id"].ToString() }) + ")", new List<string>() { "1" });

                    // drTomador stays null when the client id is not found among the loaded
                    // records; the tomador fields further down are then left as Novo set them.
                    DataRow[] dr = carrega_dados.Select("record_id = " + dtInc.Rows[0]["cliente_id"].ToString());
                    if (dr.Length > 0)
                        drTomador = dr[0];
                    else
                        drTomador = null;

                    // The XML is trimmed before parsing so that leading whitespace stored in the
                    // column does not break the reader.
                    System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(new System.IO.StringReader(dt2.Rows[0]["descricao"].ToString().Trim()));
                    dsCTe = new DataSet();
                    dsCTe.Clear();
                    // XmlReadMode.Auto infers tables and columns from the elements actually
                    // present, so optional elements that never occur produce no table or column;
                    // this is why the code checks Tables.Contains and wraps some column reads in
                    // try blocks.
                    dsCTe.ReadXml(reader, XmlReadMode.Auto);

                    // cte_existente = false and a number of "0" make the form treat the import as
                    // a CT-e still to be issued.
                    cte_existente = false;
                    txtNumeroCTe.Text = "0";

                    lblVersaoXML.Text = cbVersaoCte.Text;

                    //Tipo Emissão
                    string tpEmis = VerificaCampo(dsCTe, "ide", "tpEmis", "1");
                    // Codes not listed, for example "2", fall through without setting the combo,
                    // which then keeps the value Novo gave it.
                    switch (tpEmis)
                    {
                        case "1":
                            cbTipoEmissao.Text = "1 - Normal";
                            break;
                        case "3":
                            cbTipoEmissao.Text = "3 - Regime Especial NFF";
                            break;
                        case "4":
                            cbTipoEmissao.Text = "4 - EPEC pela SVC";
                            break;
                        case "7":
                            cbTipoEmissao.Text = "7 - Autorização pela SVC-RS";
                            break;
                        case "8":
                            cbTipoEmissao.Text = "8 - Autorização pela SVC-SP ";
                            break;
                    }

                    //Tipo de CTe
                    string tpCTe = VerificaCampo(dsCTe, "ide", "tpCTe", "5");
                    // Only codes 5 and 6 are recognised; anything else leaves cbTipoCTE unchanged.
                    switch (tpCTe)
                    {
                        case "5":
                            cbTipoCTE.Text = "5 - CTe Simplificado ";
                            break;
                        case "6":
                            cbTipoCTE.Text = "6 - Substituição CTe Simplificado";
                            break;
                    }

                    //Tipo de Servico
                    string tpServ = VerificaCampo(dsCTe, "ide", "tpServ", "0");
                    switch (tpServ)
                    {
                        case "0":
                            cbTipoServico.Text = "0 - Normal";
                            break;
                        case "1":
                            cbTipoServico.Text = "1 - Subcontratação";
                            break;
                        case "2":
                            cbTipoServico.Text = "2 - Redespacho";
                            break;
                    }

                    //Retira
                    string retira = VerificaCampo(dsCTe, "ide", "retira", "0");
                    // Note the mapping: code 0 is shown as "Sim" and code 1 as "Não".
                    switch (retira)
                    {
                        case "0":
                            cbRetira.Text = "0 - Sim";
                            break;
                        case "1":
                            cbRetira.Text = "1 - Não";
                            break;
                    }

                    txtCaracteristicaTransp.Text = VerificaCampo(dsCTe, "compl", "xCaracAd", "");
                    txtCaracteristicaServ.Text = VerificaCampo(dsCTe, "compl", "xCaracSer", "");

                    // The emitter's state is given as the fallback argument for the UF fields.
                    cbUFEnvioCTe.Text = VerificaCampo(dsCTe, "ide", "UFEnv", drEmitente["estado"].ToString());
                    cbCidadeEnvioCTe.Items.Clear();
                    // The city combo is refilled with a single item, the city read from the XML,
                    // and that item is selected, so the combo holds exactly one entry after
                    // import.
                    cbCidadeEnvioCTe.Items.Add(VerificaCampo(dsCTe, "ide", "xMunEnv", ""));
                    cbCidadeEnvioCTe.SelectedIndex = 0;


                    // Start and end states take the same emitter-state fallback as the sending
                    // state.
                    cbUFInicio.Text = VerificaCampo(dsCTe, "ide", "UFIni", drEmitente["estado"].ToString());
                    cbUFFim.Text = VerificaCampo(dsCTe, "ide", "UFFim", drEmitente["estado"].ToString());
                    txtCFOP.Text = VerificaCampo(dsCTe, "ide", "cfop", "5902");
                    txtNatOp.Text = VerificaCampo(dsCTe, "ide", "natOp", "RETORNO DE MERCADORIA UTILIZADA NA INDUSTRIALIZACAO POR ENCO");
                    // The emission date is always set to the current moment, not to any date in
                    // the XML.
                    dtEmissao.Value = DateTime.Now;

                    //Tomador
                    string Tomador = VerificaCampo(dsCTe, "toma", "toma", "3");
                    // The default passed for toma is "3", shown as Destinatário; unlisted codes
                    // leave cbTomador unchanged.
                    switch (Tomador)
                    {
                        case "0":
                            cbTomador.Text = "0-Remetente";
                            break;
                        case "1":
                            cbTomador.Text = "1-Expedidor";
                            break;
                        case "2":
                            cbTomador.Text = "2-Recebedor";
                            break;
                        case "3":
                            cbTomador.Text = "3-Destinatário";
                            break;
                        case "4":
                            cbTomador.Text = "4-Terceiro";
                            break;
                    }

                    //Emissão
                    cidade_emissao = VerificaCampo(dsCTe, "ide", "xMunEnv", "");

                    if (drTomador != null)
                    {
                        // The tomador's record id is kept in the Tag as an int; EnviarEmail later
                        // builds its lookup query from this Tag.
                        txtCNPJTomador.Tag = Convert.ToInt32(drTomador["record_id"].ToString());
                        txtCNPJTomador.Text = drTomador["cgc_cic"].ToString();
                        txtNomeTomador.Text = drTomador["nome"].ToString();
                    }

                    //Carregando Entregas
                    if (dsCTe.Tables.Contains("det"))
                    {
                        // Each det row becomes one delivery; all further child rows are attached
                        // to the delivery added last, read back through dtEntregas.Rows[Count -
                        // 1].
                        dtEntregas.Rows.Clear();
                        for (int de = 0; de < dsCTe.Tables["det"].Rows.Count; de++)
                        {
                            //Entregas
                            DataRow dr1 = dtEntregas.NewRow();
                            dr1["nItem"] = dsCTe.Tables["det"].Rows[de]["nItem"];
                            dr1["cMunIni"] = dsCTe.Tables["det"].Rows[de]["cMunIni"];
                            dr1["xMunIni"] = dsCTe.Tables["det"].Rows[de]["xMunIni"];
                            dr1["cMunFim"] = dsCTe.Tables["det"].Rows[de]["cMunFim"];
                            dr1["xMunFim"] = dsCTe.Tables["det"].Rows[de]["xMunFim"];
                            // XML values use a dot as decimal separator; swapping it for a comma
                            // keeps the text in the comma-decimal form the form's grids use, for
                            // example "150.75" becomes "150,75".
                            dr1["vPrest"] = dsCTe.Tables["det"].Rows[de]["vPrest"].ToString().Replace(".", ",");
                            dr1["vRec"] = dsCTe.Tables["det"].Rows[de]["vRec"].ToString().Replace(".", ",");
                            // item_entrega keeps the XML det_id, while the children below link
                            // through id_entrega, which is read back from the newly added row.
                            dr1["item_entrega"] = dsCTe.Tables["det"].Rows[de]["det_id"];
                            dtEntregas.Rows.Add(dr1);

                            //Carregando Componentes da prestação d serviço
                            if (dsCTe.Tables.Contains("Comp"))
                            {
                                // Components belong to the current det only; the filter matches
                                // the det_id value of this iteration.
                                DataRow[] drComponentes = dsCTe.Tables["Comp"].Select("det_id = " + dsCTe.Tables["det"].Rows[de]["det_id"].ToString());
                                for (int i = 0; i < drComponentes.Length; i++)
                                {
                                    DataRow dr2 = dtComponentesPrest.NewRow();
                                    dr2["xNome"] = drComponentes[i]["xNome"];
                                    dr2["vComp"] = drComponentes[i]["vComp"].ToString().Replace(".", ",");
                                    // The component is linked to the delivery just added by
                                    // reading id_entrega from the last row of dtEntregas.
                                    dr2["item_entrega"] = dtEntregas.Rows[dtEntregas.Rows.Count - 1]["id_entrega"];
                                    dtComponentesPrest.Rows.Add(dr2);
                                }
                            }

                            //InfNfe
                            if (dsCTe.Tables.Contains("infNFe"))
                            {
                                // Notes of this delivery are found by det_id in the same way as
                                // the components.
                                DataRow[] dr2 = dsCTe.Tables["infNFe"].Select("det_id = " + dsCTe.Tables["det"].Rows[de]["det_id"].ToString());
                                if (dr2.Length > 0)
                                {

                                    for (int nf = 0; nf < dr2.Length; nf++)
                                    {
                                        //Informação da NF
                                        DataRow dr3 = dtNotas.NewRow();
                                        // Takes the nine characters starting at index 25 of the
                                        // NF-e access key, which in the standard 44-digit key
                                        // layout is the note number; a key shorter than 34
                                        // characters would throw here.
                                        dr3["nota"] = dr2[nf]["chNFe"].ToString().Substring(25, 9);
                                        dr3["chave_acesso"] = dr2[nf]["chNFe"].ToString();
                                        // PIN exists as a column only if some infNFe element in
                                        // the XML had it; reading a missing column throws and the
                                        // empty catch leaves the field unset.
                                        try
                                        {
                                            dr3["PIN"] = dr2[nf]["PIN"];
                                        }
                                        catch
                                        {
                                        }
                                        // dPrev is optional in the same way as PIN and is handled
                                        // the same way.
                                        try
                                        {
                                            dr3["dPrev"] = dr2[nf]["dPrev"];
                                        }
                                        catch
                                        {
                                        }
                                        // The note is tied to the current delivery; its own
                                        // id_nota, read back after the add, is what the load and
                                        // transport units below use.
                                        dr3["item_entrega"] = dtEntregas.Rows[dtEntregas.Rows.Count - 1]["id_entrega"];
                                        dtNotas.Rows.Add(dr3);
                                        //Unid Carga dentro da  NFe
                                        if (dsCTe.Tables.Contains("infUnidCarga"))
                                        {
                                            // Load units are matched to the current note through
                                            // the inferred infNFe_id column.
                                            DataRow[] drUC = dsCTe.Tables["infUnidCarga"].Select("infNFe_id = " + dr2[nf]["infNFe_id"].ToString());
                                            for (int uc = 0; uc < drUC.Length; uc++)
                                            {
                                                DataRow dr4 = dtUnidCarga.NewRow();
                                                // Unknown type codes set nothing, leaving
                                                // tpUnidCarga empty in the new row.
                                                switch (drUC[uc]["tpUnidCarga"].ToString())
                                                {
                                                    case "1":
                                                        dr4["tpUnidCarga"] = "1 - Container";
                                                        break;
                                                    case "2":
                                                        dr4["tpUnidCarga"] = "2 - ULD";
                                                        break;
                                                    case "3":
                                                        dr4["tpUnidCarga"] = "3 - Pallet";
                                                        break;
                                                    case "4":
                                                        dr4["tpUnidCarga"] = "4 - Outros";
                                                        break;
                                                }
                                                dr4["idUnidCarga"] = drUC[uc]["idUnidCarga"];
                                                dr4["item_entrega"] = dtEntregas.Rows[dtEntregas.Rows.Count - 1]["id_entrega"];
                                                // id_nota is taken from the note row added just
                                                // above, so every unit belongs to the note being
                                                // processed in this iteration.
                                                dr4["id_nota"] = dtNotas.Rows[dtNotas.Rows.Count - 1]["id_nota"];
                                                try
                                                {
                                                    // Example: "2.50" becomes "2,50" and parses to 2.5;
                                                    // empty or malformed text throws and the catch
                                                    // stores 0 instead.
                                                    dr4["qtdRat"] = Convert.ToDouble(drUC[uc]["qtdRat"].ToString().Replace(".", ","));
                                                }
                                                catch (Exception)
                                                {
                                                    dr4["qtdRat"] = 0;

                                                }
                                                dtUnidCarga.Rows.Add(dr4);

                                                //lacUnidCarga
                                                if (dsCTe.Tables.Contains("lacUnidCarga"))
                                                {
                                                    // Seals are matched to the current load unit through
                                                    // its infUnidCarga_Id value.
                                                    DataRow[] drLUC = dsCTe.Tables["lacUnidCarga"].Select("infUnidCarga_Id = " + drUC[uc]["infUnidCarga_Id"].ToString());
                                                    for (int luc = 0; luc < drLUC.Length; luc++)
                                                    {
                                                        DataRow drn = dtnLacre.NewRow();
                                                        drn["nLacre"] = drLUC[luc]["nLacre"];
                                                        drn["item_entrega"] = dtEntregas.Rows[dtEntregas.Rows.Count - 1]["id_entrega"];
                                                        // sequencial_uc links the seal to the load unit
                                                        // added last; its sequencial value is read after the
                                                        // add.
                                                        drn["sequencial_uc"] = dtUnidCarga.Rows[dtUnidCarga.Rows.Count - 1]["sequencial"];
                                                        drn["id_nota"] = dtNotas.Rows[dtNotas.Rows.Count - 1]["id_nota"];
                                                        dtnLacre.Rows.Add(drn);
                                                    }
                                                }
                                            }
                                        }
                                        //Unid Transp dentro da NFe
                                        if (dsCTe.Tables.Contains("infUnidTransp"))
                                        {
                                            // Transport units are matched to the current note
                                            // through infNFe_id, like the load units.
                                            DataRow[] drUT = dsCTe.Tables["infUnidTransp"].Select("infNFe_id = " + dr2[nf]["infNFe_id"].ToString());
                                            for (int ut = 0; ut < drUT.Length; ut++)
                                            {
                                                DataRow dr5 = dtinfUnidTransp.NewRow();
                                                // Codes 1 to 7 map to labels; any other code leaves
                                                // tpUnidTransp empty.
                                                switch (drUT[ut]["tpUnidTransp"].ToString())
                                                {
                                                    case "1":
                                                        dr5["tpUnidTransp"] = "1 - Rodoviário Tração";
                                                        break;
                                                    case "2":
                                                        dr5["tpUnidTransp"] = "2 - Rodoviário Reboque";
                                                        break;
                                                    case "3":
                                                        dr5["tpUnidTransp"] = "3 - Navio";
                                                        break;
                                                    case "4":
                                                        dr5["tpUnidTransp"] = "4 - Balsa";
                                                        break;
                                                    case "5":
                                                        dr5["tpUnidTransp"] = "5 - Aeronave";
                                                        break;
                                                    case "6":
                                                        dr5["tpUnidTransp"] = "6 - Vagão";
                                                        break;
                                                    case "7":
                                                        dr5["tpUnidTransp"] = "7 - Outros";
                                                        break;

                                                }
                                                dr5["idUnidTransp"] = drUT[ut]["idUnidTransp"];
                                                dr5["item_entrega"] = dtEntregas.Rows[dtEntregas.Rows.Count - 1]["id_entrega"];
                                                dr5["id_nota"] = dtNotas.Rows[dtNotas.Rows.Count - 1]["id_nota"];
                                                dtinfUnidTransp.Rows.Add(dr5);
                                                //lacUnidTransp
                                                if (dsCTe.Tables.Contains("lacUnidTransp"))
                                                {
                                                    // Seals are matched to the current transport unit
                                                    // through its infUnidTransp_Id value.
                                                    DataRow[] drLUT = dsCTe.Tables["lacUnidTransp"].Select("infUnidTransp_Id = " + drUT[ut]["infUnidTransp_Id"].ToString());
                                                    for (int luc = 0; luc < drLUT.Length; luc++)
                                                    {
                                                        DataRow drl = dtlacUnidTransp.NewRow();
                                                        drl["nLacre"] = drLUT[luc]["nLacre"];
                                                        drl["item_entrega"] = dtEntregas.Rows[dtEntregas.Rows.Count - 1]["id_entrega"];
                                                        // sequencial_ut links the seal to the transport unit
                                                        // added last.
                                                        drl["sequencial_ut"] = dtinfUnidTransp.Rows[dtinfUnidTransp.Rows.Count - 1]["sequencial"];
                                                        drl["id_nota"] = dtNotas.Rows[dtNotas.Rows.Count - 1]["id_nota"];
                                                        dtlacUnidTransp.Rows.Add(drl);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                            //Emissão de Transporte Anterior
                            if (dsCTe.Tables.Contains("infDocAnt"))
                            {
                                // Prior transport documents are filtered by the current det_id, so
                                // each set stays under its own delivery.
                                DataRow[] drAnt = dsCTe.Tables["infDocAnt"].Select("det_id = " + dsCTe.Tables["det"].Rows[de]["det_id"].ToString());

                                for (int an = 0; an < drAnt.Length; an++)
                                {
                                    //Datatable principal
                                    DataRow dr6 = dtEmiDocAnt.NewRow();
                                    dr6["chCTe"] = drAnt[an]["chCTe"].ToString();
                                    // Only "1" maps to Total; every other value, including an
                                    // empty one, is shown as Parcial.
                                    dr6["tpPrest"] = drAnt[an]["tpPrest"].ToString() == "1" ? "1 - Total" : "2 - Parcial";
                                    dr6["item_entrega"] = dtEntregas.Rows[dtEntregas.Rows.Count - 1]["id_entrega"];
                                    dtEmiDocAnt.Rows.Add(dr6);

                                    //Se a emissão for Parcial
                                    if (dsCTe.Tables.Contains("infNFeTranspParcial"))
                                    {
                                        // Partial-transport notes are matched to the current prior
                                        // document through infDocAnt_id.
                                        DataRow[] drTP = dsCTe.Tables["infNFeTranspParcial"].Select("infDocAnt_id = " + drAnt[an]["infDocAnt_id"].ToString());
                                        for (int nfp = 0; nfp < drTP.Length; nfp++)
                                        {
                                            DataRow dr7 = dtNotaParcial.NewRow();
                                            dr7["chNFe"] = drTP[nfp]["chNFe"];
                                            // sequencial_nfe_ant ties each partial note to the
                                            // prior-document row added just before it.
                                            dr7["sequencial_nfe_ant"] = dtEmiDocAnt.Rows[dtEmiDocAnt.Rows.Count - 1]["sequencial"];
                                            dr7["item_entrega"] = dtEntregas.Rows[dtEntregas.Rows.Count - 1]["id_entrega"];
                                            dtNotaParcial.Rows.Add(dr7);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Only one transport mode is applied, checked in the order road, air, water;
                    // the combo index 0, 1 or 2 follows that order.
                    if (dsCTe.Tables.Contains("rodo"))//Se for rodoviario
                    {
                        cbTipoTransp.SelectedIndex = 0;
                        txtRNTRC.Text = VerificaCampo(dsCTe, "rodo", "rntrc", "");
                        // The fallback is the current time converted to text, so a missing dPrev
                        // sets the forecast to now; a present but unparseable date throws.
                        dtPrevEntrega.Value = Convert.ToDateTime(VerificaCampo(dsCTe, "rodo", "dPrev", System.DateTime.Now.ToString()));
                        // The lota value is used directly as the combo index, so "0" selects the
                        // first item and "1" the second.
                        cbIndLotação.SelectedIndex = Convert.ToInt32(VerificaCampo(dsCTe, "rodo", "lota", "0"));
                        txtCIOT.Text = VerificaCampo(dsCTe, "rodo", "CIOT", "");
                    }
                    else if (dsCTe.Tables.Contains("aereo"))//Se for Aereo
                    {
                        cbTipoTransp.SelectedIndex = 1;
                        txtMinutaAereo.Text = VerificaCampo(dsCTe, "aereo", "nMinu", "");
                        dtPrevEntregaAereo.Value = Convert.ToDateTime(VerificaCampo(dsCTe, "aereo", "dPrevAereo", System.DateTime.Now.ToString()));
                        // Class M, G and E select items 0, 1 and 2; any other value leaves the
                        // class combo unchanged.
                        if (VerificaCampo(dsCTe, "aereo", "CL", "") == "M")
                            cbClasseAereo.SelectedIndex = 0;
                        else if (VerificaCampo(dsCTe, "aereo", "CL", "") == "G")
                            cbClasseAereo.SelectedIndex = 1;
                        else if (VerificaCampo(dsCTe, "aereo", "CL", "") == "E")
                            cbClasseAereo.SelectedIndex = 2;
                        // The tariff comes from the tarifa table, not from aereo; for example
                        // "12.5" becomes "12,5" and is shown with two decimals as "12,50".
                        txtValTarifaAereo.Text = Convert.ToDouble(VerificaCampo(dsCTe, "tarifa", "vTar", "0").Replace(".", ",")).ToString("n2");
                        //Dimensões
                        txtDimensaoAereo.Text = VerificaCampo(dsCTe, "natCarga", "xDime", "");

                    }
                    else if (dsCTe.Tables.Contains("aquav"))//Se for aquaviario
                    {
                        cbTipoTransp.SelectedIndex = 2;
                        txtNroControleAqua.Text = VerificaCampo(dsCTe, "aquav", "nCtrl", "0");
                        txtIdNavio.Text = VerificaCampo(dsCTe, "aquav", "xNavio", "0");
                        // Values are parsed with the current culture after the dot is replaced, so
                        // this relies on a comma decimal separator, and "n2" formats them with two
                        // decimals.
                        txtValorPrestacaoAqua.Text = Convert.ToDouble(VerificaCampo(dsCTe, "aquav", "vPrest", "0,00").Replace(".", ",")).ToString("n2");
                        txtAdicionalFrete.Text = Convert.ToDouble(VerificaCampo(dsCTe, "aquav", "vAFRMM", "0,00").Replace(".", ",")).ToString("n2");

                    }

                    //Carregando Informações Carga
                    if (dsCTe.Tables.Contains("infCarga"))
                    {
                        // Cargo value is formatted to two decimals the same way; the default
                        // "0,00" parses to zero.
                        txtValCarga.Text = Convert.ToDouble(VerificaCampo(dsCTe, "infCarga", "vCarga", "0,00").Replace(".", ",")).ToString("n2");
                        txtProdutoPred.Text = VerificaCampo(dsCTe, "infCarga", "proPred", "");
                        txtOutrasCaracteristicas.Text = VerificaCampo(dsCTe, "infCarga", "xOutCat", "");
                    }
                    //Quantidaes na carga
                    if (dsCTe.Tables.Contains("infQ"))
                    {
                        // One dtQtdCarga row is added for each infQ row in the XML.
                        for (int qc = 0; qc < dsCTe.Tables["infQ"].Rows.Count; qc++)
                        {
                            DataRow dr2 = dtQtdCarga.NewRow();
                            // The unit code is converted with RetornaUnidMedida before it is
                            // stored.
                            dr2["cod_unid_medido"] = RetornaUnidMedida(VerificaCampo(dsCTe, "infQ", "cUnid", "01"));
                            dr2["unid_medida"] = VerificaCampo(dsCTe, "infQ", "tpMed", "Kg");
                            dr2["qtd_carga"] = Convert.ToDouble(VerificaCampo(dsCTe, "infQ", "qCarga", "0,00").Replace(".", ",")).ToString("n2");
                            dtQtdCarga.Rows.Add(dr2);

                        }
                    }
                    // This runs after the cargo block, so when both tables exist the service
                    // description replaces the predominant-product text set above.
                    if (dsCTe.Tables.Contains("infServico"))
                    {
                        txtProdutoPred.Text = VerificaCampo(dsCTe, "infServico", "xDescServ", "");
                    }
                }
            }

            //Carregando Dados de Imposto
            if (dsCTe.Tables.Contains("ICMS00"))
            {
                // Only the first ICMS group found is used, checked in the order 00, 20, 45, 60,
                // 90, OutraUF, SN; each branch reads only the first row of its table.
                cbCodSitTrib.Text = "00 - TRIBUTAÇÃO NORMAL DO ICMS";
                txtPercRedBase.Text = "0,00";
                txtBase.Text = Convert.ToDouble(dsCTe.Tables["ICMS00"].Rows[0]["vBC"].ToString().Replace(".", ",")).ToString("n2");
                txtAliqICMS.Text = Convert.ToDouble(dsCTe.Tables["ICMS00"].Rows[0]["pICMS"].ToString().Replace(".", ",")).ToString("n2");
                txtValICMS.Text = Convert.ToDouble(dsCTe.Tables["ICMS00"].Rows[0]["vICMS"].ToString().Replace(".", ",")).ToString("n2");
                txtValCred.Text = "0,00";
            }
            else if (dsCTe.Tables.Contains("ICMS20"))
            {
                // Situation 20 is the only one among the first branches that fills the
                // base-reduction percentage from the XML.
                cbCodSitTrib.Text = "20 - TRIBUTAÇÃO COM REDUÇÃO DE BC DE ICMS";
                txtPercRedBase.Text = Convert.ToDouble(dsCTe.Tables["ICMS20"].Rows[0]["pRedBC"].ToString().Replace(".", ",")).ToString("n2");
                txtBase.Text = Convert.ToDouble(dsCTe.Tables["ICMS20"].Rows[0]["vBC"].ToString().Replace(".", ",")).ToString("n2");
                txtAliqICMS.Text = Convert.ToDouble(dsCTe.Tables["ICMS20"].Rows[0]["pICMS"].ToString().Replace(".", ",")).ToString("n2");
                txtValICMS.Text = Convert.ToDouble(dsCTe.Tables["ICMS20"].Rows[0]["vICMS"].ToString().Replace(".", ",")).ToString("n2");
                txtValCred.Text = "0,00";
            }
            else if (dsCTe.Tables.Contains("ICMS45"))
            {
                // ICMS45 covers three situations told apart by cst; a cst other than 40, 41 or 51
                // leaves the combo as it was, while all values are still zeroed.
                if (dsCTe.Tables["ICMS45"].Rows[0]["cst"].ToString() == "40")
                    cbCodSitTrib.Text = "40 - ICMS ISENÇÃO";
                else if (dsCTe.Tables["ICMS45"].Rows[0]["cst"].ToString() == "41")
                    cbCodSitTrib.Text = "41 - ICMS NÃO TRIBUTADO";
                else if (dsCTe.Tables["ICMS45"].Rows[0]["cst"].ToString() == "51")
                    cbCodSitTrib.Text = "51 - ICMS DIFERIDO";
                txtPercRedBase.Text = "0,00";
                txtBase.Text = "0,00";
                txtAliqICMS.Text = "0,00";
                txtValICMS.Text = "0,00";
                txtValCred.Text = "0,00";
            }
            else if (dsCTe.Tables.Contains("ICMS60"))
            {
                cbCodSitTrib.Text = "60 - ICMS COBRADO ANTERIORMENTE POR SUBST. TRIB";
                txtPercRedBase.Text = "0,00";
                txtBase.Text = Convert.ToDouble(dsCTe.Tables["ICMS60"].Rows[0]["vBCSTRet"].ToString().Replace(".", ",")).ToString("n2");
                // These ICMS60 columns may be absent from the inferred table; the empty catches
                // then keep whatever text the fields already had.
                try
                {
                    txtAliqICMS.Text = Convert.ToDouble(dsCTe.Tables["ICMS60"].Rows[0]["pICMSSTRet"].ToString().Replace(".", ",")).ToString("n2");
                }
                catch
                {
                }
                try
                {
                    txtValICMS.Text = Convert.ToDouble(dsCTe.Tables["ICMS60"].Rows[0]["vICMSSTRet"].ToString().Replace(".", ",")).ToString("n2");
                }
                catch
                {
                }
                try
                {
                    txtValCred.Text = Convert.ToDouble(VerificaCampo(dsCTe, "ICMS60", "vCred", "0").Replace(".", ",")).ToString("n2");
                }
                catch
                {
                }
            }
            else if (dsCTe.Tables.Contains("ICMS90"))
            {
                cbCodSitTrib.Text = "90 - ICMS OUTROS";
                // pRedBC and vCred are read with two-decimal fallbacks, while vBC, pICMS and vICMS
                // are read straight from the first row and throw if missing.
                txtPercRedBase.Text = Convert.ToDouble(VerificaCampo(dsCTe, "ICMS90", "pRedBC", "0,00").Replace(".", ",")).ToString("n2");
                txtBase.Text = Convert.ToDouble(dsCTe.Tables["ICMS90"].Rows[0]["vBC"].ToString().Replace(".", ",")).ToString("n2");
                txtAliqICMS.Text = Convert.ToDouble(dsCTe.Tables["ICMS90"].Rows[0]["pICMS"].ToString().Replace(".", ",")).ToString("n2");
                txtValICMS.Text = Convert.ToDouble(dsCTe.Tables["ICMS90"].Rows[0]["vICMS"].ToString().Replace(".", ",")).ToString("n2");
                txtValCred.Text = Convert.ToDouble(VerificaCampo(dsCTe, "ICMS90", "vCred", "0,00").Replace(".", ",")).ToString("n2");
            }
            else if (dsCTe.Tables.Contains("ICMSOutraUF"))
            {
                // This branch fills four fields only; txtValCred keeps its earlier value.
                cbCodSitTrib.Text = "90 - ICMS DEVIDO A UF DE ORIGEM DA PRESTAÇÃO";
                txtPercRedBase.Text = Convert.ToDouble(dsCTe.Tables["ICMSOutraUF"].Rows[0]["pRedBCOutraUF"].ToString().Replace(".", ",")).ToString("n2");
                txtBase.Text = Convert.ToDouble(dsCTe.Tables["ICMSOutraUF"].Rows[0]["vBCOutraUF"].ToString().Replace(".", ",")).ToString("n2");
                txtAliqICMS.Text = Convert.ToDouble(dsCTe.Tables["ICMSOutraUF"].Rows[0]["pICMSOutraUF"].ToString().Replace(".", ",")).ToString("n2");
                txtValICMS.Text = Convert.ToDouble(dsCTe.Tables["ICMSOutraUF"].Rows[0]["vICMSOutraUF"].ToString().Replace(".", ",")).ToString("n2");
            }
            else if (dsCTe.Tables.Contains("ICMSSN"))
            {
                // For Simples Nacional every tax value is set to zero and no XML value is read.
                cbCodSitTrib.Text = "SIMPLES NACIONAL";
                txtPercRedBase.Text = "0,00";
                txtBase.Text = "0,00";
                txtAliqICMS.Text = "0,00";
                txtValICMS.Text = "0,00";
                txtValCred.Text = "0,00";
            }
            //Carregando Valor do Serviço Prestado
            if (dsCTe.Tables.Contains("vPrest"))
            {
                // Total service value and amount to receive come from the first vPrest row,
                // formatted with two decimals.
                txtTotalPrestServico.Text = Convert.ToDouble(dsCTe.Tables["vPrest"].Rows[0]["vTPrest"].ToString().Replace(".", ",")).ToString("n2");
                txtValReceber.Text = Convert.ToDouble(dsCTe.Tables["vPrest"].Rows[0]["vRec"].ToString().Replace(".", ",")).ToString("n2");
            }

            //Carregando Partilha de ICMS
            if (dsCTe.Tables.Contains("ICMSUFFim"))
            {
                // These fields are written through cp_06_00, not directly on this instance.
                cp_06_00.txtBCIcmsUfFim.Text = Convert.ToDouble(dsCTe.Tables["ICMSUFFim"].Rows[0]["vBCUFFim"].ToString().Replace(".", ",")).ToString("n2");
                cp_06_00.txtICMSCombPobreza.Text = Convert.ToDouble(dsCTe.Tables["ICMSUFFim"].Rows[0]["pFCPUFFim"].ToString().Replace(".", ",")).ToString("n2");
                cp_06_00.txtAliqIntUFFim.Text = Convert.ToDouble(dsCTe.Tables["ICMSUFFim"].Rows[0]["pICMSUFFim"].ToString().Replace(".", ",")).ToString("n2");
                cp_06_00.txtAliqInterUF.Text = Convert.ToDouble(dsCTe.Tables["ICMSUFFim"].Rows[0]["pICMSInter"].ToString().Replace(".", ",")).ToString("n2");
                cp_06_00.txtPartilhaICMS.Text = Convert.ToDouble(dsCTe.Tables["ICMSUFFim"].Rows[0]["pICMSInterPart"].ToString().Replace(".", ",")).ToString("n2");
                cp_06_00.txtValICMSCombPobreza.Text = Convert.ToDouble(dsCTe.Tables["ICMSUFFim"].Rows[0]["vFCPUFFim"].ToString().Replace(".", ",")).ToString("n2");
                cp_06_00.txtValICMSPartFim.Text = Convert.ToDouble(dsCTe.Tables["ICMSUFFim"].Rows[0]["vICMSUFFim"].ToString().Replace(".", ",")).ToString("n2");
                cp_06_00.txtValIcmsPartInicio.Text = Convert.ToDouble(dsCTe.Tables["ICMSUFFim"].Rows[0]["vICMSUFIni"].ToString().Replace(".", ",")).ToString("n2");
                // Checking the box marks the form as having interstate ICMS sharing once the
                // sharing values are filled.
                ckPrestServTransp.Checked = true;
            }



            //Carrega os Calculos da CTe
            ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
        }
        #endregion

        #region Enviando Email
        /// <summary>
        /// Returns true only when the tomador record is found, its e-mail is not empty and the send
        /// completes; it returns false when no address is found or after any exception, which is
        /// shown in a message box.
        /// </summary>
        public bool EnviarEmail(string arquivo)
        {
            try
            {
                // The tomador is looked up by the record id ImportarCTe stored in
                // txtCNPJTomador.Tag; this uses the sqlPadrao field, not the local of the same
                // name in ImportarCTe.
                DataTable carrega_dados = sqlPadrao.CarregaDiversos(" AND d.record_id = " + txtCNPJTomador.Tag.ToString(), new List<string>() { "1" });
                if (carrega_dados.Rows.Count > 0)
                {
                    string email_tomador = carrega_dados.Rows[0]["email"].ToString();

                    if (!string.IsNullOrEmpty(email_tomador))
                    {
                        System.Net.Mail.MailAddress de = new System.Net.Mail.MailAddress(ConfigEmail.Email);
                        // The address is lowercased before use; a malformed address makes the
                        // MailAddress constructor throw, which ends up in the catch below.
                        System.Net.Mail.MailAddress para = new System.Net.Mail.MailAddress(email_tomador.ToLower());
                        System.Net.Mail.MailMessage email = new System.Net.Mail.MailMessage(de, para);
                        // The file at the given path is attached as is; a missing file throws when
                        // the Attachment is created.
                        email.Attachments.Add(new System.Net.Mail.Attachment(arquivo));
                        email.Subject = "E-mail do CT-e " + txtCTe.Text + " - " + Mestre.Ge_00_00.mestre.nome_empresa;
                        email.Body = "Segue em anexo o CT-e da empresa " + Mestre.Ge_00_00.mestre.nome_empresa + ".";
                        // The body is sent as HTML even though it is plain text.
                        email.IsBodyHtml = true;
                        // Server, SSL flag, port and credentials all come from ConfigEmail; the
                        // sender address is also the login user.
                        System.Net.Mail.SmtpClient servidorEmail = new System.Net.Mail.SmtpClient(ConfigEmail.Smtp);
                        servidorEmail.EnableSsl = ConfigEmail.Ssl;
                        servidorEmail.Port = ConfigEmail.Porta.ToString() != string.Empty ? ConfigEmail.Porta : 0;
                        servidorEmail.Credentials = new System.Net.NetworkCredential(ConfigEmail.Email, ConfigEmail.Senha);
                        // Send is synchronous, so the form waits until the SMTP server accepts or
                        // rejects the message.
                        servidorEmail.Send(email);
                        // Disposing the message also disposes its attachments, which releases the
                        // attached file; this line is reached only after a successful send.
                        email.Dispose();
                        return true;
                    }
                }
            }
            catch (Exception erro)
            {
                // Errors are shown to the user as an information box instead of being rethrown,
                // and the caller only sees false.
                MessageBox.Show(erro.Message, "Atenção!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }
            // Reached when no tomador record matches or its e-mail field is empty.
            return false;
        }
        #endregion

    }
}
