using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace nota
{
    partial class Cp_06_00
    {
        public void CarregarCTe()
        {
            pnDadosGerais.Focus();
            tabMae.TabPages.Remove(tabXML);
            tabMae.TabPages.Remove(tabPreview);
            if (!string.IsNullOrEmpty(txtCTe.Text.Trim()))
            {
                long numero_busca;
                if (txtCTe.Text != "0" && long.TryParse(txtCTe.Text.Trim(), out numero_busca))
                {
                    string nota = txtCTe.Text.Trim();
                    Novo();
                    txtCTe.Text = nota;
                    tabMae.SelectedTab = tabCTe;
                    dtErros.Rows.Clear();
                    dtAvisos.Rows.Clear();
                    dtCTe.Rows.Clear();
                    dtCTe.Merge(ConsultaSQL.RetornaDataSet("SELECT * FROM nota WHERE uso = " + uso_cte + " AND empresa_id = " + Empresa + " AND nota = " + nota).Tables[0]);
                    dtCTeXML.Rows.Clear();
                    dtCTeXML.Merge(ConsultaSQL.RetornaDataSet("SELECT numero, descricao, percentual, nome_calculo " +
                                                             " FROM nota_calculos WHERE empresa_id = " + Empresa +
                                                             " AND tipo_nota = 33 AND numero = " + nota).Tables[0]);
                    dtFinanceiro.Rows.Clear();
                    dtFinanceiro.Merge(ConsultaSQL.RetornaDataSet("SELECT cx.record_id, cx.auxiliar, cx.tipo, cx.vencimento, cx.valor, cx.pedido, cx.banco, cx.agencia, cx.conta, cx.cheque, cx.parcela, tb.descricao as tipo_string, c.descricao AS nome_conta " +
                                                                      " FROM caixa_movimento cx LEFT JOIN contas c ON c.empresa_id = cx.empresa_id AND c.auxiliar = cx.auxiliar, tabelasitens tb " +
                                                                      " WHERE cx.empresa_id = " + Empresa + " and uso = " + uso_cte + " and pedido = "  + nota + " AND tb.tabela_id = 25 AND tb.item = cx.tipo").Tables[0]);
                    dtCaixaSalvo.Merge(dtFinanceiro, true, MissingSchemaAction.Add);



                    Mestre.classes.sql_padrao1 car = new Mestre.classes.sql_padrao1();
                    if (dtCTeXML.Rows.Count > 0 && dtCTe.Rows.Count > 0)
                    {
                        txtObs.Text = dtCTe.Rows[0]["telefone"].ToString();
                        cte_cancelado = Convert.ToBoolean(dtCTe.Rows[0]["status"]);
                        numero_cte = Convert.ToInt32(dtCTe.Rows[0]["nota"]);


                        System.Data.DataTable dti = car.CarregaDiversos(" AND d.record_id in (" + string.Join(",", new string[] { dtCTe.Rows[0]["cliente_id"].ToString() }) + ")", new List<string> { "1" });

                        DataRow[] rris = dti.Select("record_id = " + dtCTe.Rows[0]["cliente_id"].ToString());
                        if (rris.Length > 0) { drTomador = rris[0]; }
                        else { drTomador = null; }




                        XmlTextReader xmlReader = new XmlTextReader(new StringReader(dtCTeXML.Rows[0]["descricao"].ToString().Trim()));
                        xmlReader.XmlResolver = null;
                        dsCTe = new DataSet();
                        dsCTe.Clear();
                        dsCTe.ReadXml(xmlReader, XmlReadMode.Auto);

                        cte_existente = true;
                        txtCTe.Text = VerificaCampo(dsCTe, "ide", "nCT", DateTime.Now.ToString());
                        lblVersaoXML.Text = VerificaCampo(dsCTe, "infCTe", "versao", "");
                        txtNumeroCTe.Text = VerificaCampo(dsCTe, "ide", "nCT", DateTime.Now.ToString());
                        txtSerie.Text = VerificaCampo(dsCTe, "ide", "serie", DateTime.Now.ToString());
                        txtCFOP.Text = VerificaCampo(dsCTe, "ide", "cfop", "5902");
                        txtNatOp.Text = VerificaCampo(dsCTe, "ide", "natOp", "RETORNO DE MERCADORIA UTILIZADA NA INDUSTRIALIZACAO POR ENCO");
                        dtEmissao.Value = Convert.ToDateTime(VerificaCampo(dsCTe, "ide", "dhEmi", DateTime.Now.ToString()));

                        chave_cte = VerificaCampo(dsCTe, "infCTe", "Id", "").Replace("CTe", "");
                        txtChaveAcesso.Text = chave_cte;

                        switch (Convert.ToInt32(VerificaCampo(dsCTe, "ide", "tpServ", "0")))
                        {
                            case (int)tipo_servico.Normal:
                                cbTipoServico.SelectedIndex = 0;
                                break;
                            case (int)tipo_servico.Subcontratacao:
                                cbTipoServico.SelectedIndex = 1;
                                break;
                            case (int)tipo_servico.Redespacho:
                                cbTipoServico.SelectedIndex = 2;
                                break;
                        }
                        switch (Convert.ToInt32(VerificaCampo(dsCTe, "ide", "tpCTe", "5")))
                        {
                            case (int)tipo_cte.Normal:
                                cbTipoCTE.SelectedIndex = 0;
                                break;
                            case (int)tipo_cte.Subsituicao:
                                cbTipoCTE.SelectedIndex = 1;
                                break;
                        }
                        switch (Convert.ToInt32(VerificaCampo(dsCTe, "ide", "retira", "0")))
                        {
                            case (int)retira.Sim:
                                cbRetira.SelectedIndex = 0;
                                break;
                            case (int)retira.Não:
                                cbRetira.SelectedIndex = 1;
                                break;
                        }

                        if (dsCTe.Tables.Contains("compl"))
                        {
                            txtCaracteristicaTransp.Text = VerificaCampo(dsCTe, "compl", "xCaracAd", "");
                            txtCaracteristicaServ.Text = VerificaCampo(dsCTe, "compl", "xCaracSer", "");
                        }

                        cbTomador.SelectedIndex = Convert.ToInt32(dtCTe.Rows[0]["iss"]);
                        if (dsCTe.Tables.Contains("TOMA"))
                        {
                            txtCNPJTomador.Text = VerificaCampo(dsCTe, "TOMA", "CNPJ", "");
                            txtNomeTomador.Text = VerificaCampo(dsCTe, "TOMA", "xNome", "");
                        }

                        codigo_municipio_envio = VerificaCampo(dsCTe, "ide", "cMunEnv", "");
                        cidade_emissao = VerificaCampo(dsCTe, "ide", "xMunEnv", "");
                        cbUFInicio.Text = VerificaCampo(dsCTe, "ide", "UFIni", "");
                        cbUFFim.Text = VerificaCampo(dsCTe, "ide", "UFFim", "");

                        if (drTomador != null)
                        {
                            txtCNPJTomador.Tag = Convert.ToInt32(drTomador["record_id"].ToString());
                            txtCNPJTomador.Text = drTomador["cgc_cic"].ToString();
                            txtNomeTomador.Text = drTomador["nome"].ToString();
                        }

                        if (dsCTe.Tables.Contains("det"))
                        {
                            dtEntregas.Rows.Clear();
                            for (int ien = 0; ien < dsCTe.Tables["det"].Rows.Count; ien++)
                            {
                                DataRow r_entrega = dtEntregas.NewRow();
                                r_entrega["nItem"] = dsCTe.Tables["det"].Rows[ien]["nItem"];
                                r_entrega["cMunIni"] = dsCTe.Tables["det"].Rows[ien]["cMunIni"];
                                r_entrega["xMunIni"] = dsCTe.Tables["det"].Rows[ien]["xMunIni"];
                                r_entrega["cMunFim"] = dsCTe.Tables["det"].Rows[ien]["cMunFim"];
                                r_entrega["xMunFim"] = dsCTe.Tables["det"].Rows[ien]["xMunFim"];
                                r_entrega["vPrest"] = dsCTe.Tables["det"].Rows[ien]["vPrest"].ToString().Replace(".", ",");
                                r_entrega["vRec"] = dsCTe.Tables["det"].Rows[ien]["vRec"].ToString().Replace(".", ",");
                                r_entrega["item_entrega"] = dsCTe.Tables["det"].Rows[ien]["det_id"];
                                dtEntregas.Rows.Add(r_entrega);

                                if (dsCTe.Tables.Contains("Comp"))
                                {
                                    DataRow[] row_Comp = dsCTe.Tables["Comp"].Select("det_id = " + dsCTe.Tables["det"].Rows[ien]["det_id"]?.ToString());
                                    for (int iert = 0; iert < row_Comp.Length; iert++)
                                    {
                                        DataRow row_comp = dtComponentesPrest.NewRow();
                                        row_comp["xNome"] = row_Comp[iert]["xNome"];
                                        row_comp["vComp"] = row_Comp[iert]["vComp"].ToString().Replace(".", ",");
                                        row_comp["item_entrega"] = dtEntregas.Rows[dtEntregas.Rows.Count - 1]["id_entrega"];
                                        dtComponentesPrest.Rows.Add(row_comp);
                                    }
                                }


                                if (dsCTe.Tables.Contains("infNFe"))
                                {
                                    DataRow[] rh_notas = dsCTe.Tables["infNFe"].Select("det_id = " + dsCTe.Tables["det"].Rows[ien]["det_id"]?.ToString());
                                    if (rh_notas.Length > 0)
                                    {
                                        for (int nn = 0; nn < rh_notas.Length; nn++)
                                        {
                                            DataRow row_notas = dtNotas.NewRow();
                                            row_notas["nota"] = rh_notas[nn]["chNFe"].ToString().Substring(25, 9);
                                            row_notas["chave_acesso"] = rh_notas[nn]["chNFe"].ToString();
                                            try { row_notas["PIN"] = rh_notas[nn]["PIN"]; } catch { }
                                            try { row_notas["dPrev"] = rh_notas[nn]["dPrev"]; } catch { }
                                            row_notas["item_entrega"] = dtEntregas.Rows[dtEntregas.Rows.Count - 1]["id_entrega"];
                                            dtNotas.Rows.Add(row_notas);

                                            if (dsCTe.Tables.Contains("infUnidCarga"))
                                            {
                                                DataRow[] row_infUnidCarga = dsCTe.Tables["infUnidCarga"].Select("infNFe_id = " + rh_notas[nn]["infNFe_id"].ToString());
                                                for (int id_uc = 0; id_uc < row_infUnidCarga.Length; id_uc++)
                                                {
                                                    DataRow row_uc = dtUnidCarga.NewRow();
                                                    switch (row_infUnidCarga[id_uc]["tpUnidCarga"].ToString())
                                                    {
                                                        case "1":
                                                            row_uc["tpUnidCarga"] = "1 - Container";
                                                            break;
                                                        case "2":
                                                            row_uc["tpUnidCarga"] = "2 - ULD";
                                                            break;
                                                        case "3":
                                                            row_uc["tpUnidCarga"] = "3 - Pallet";
                                                            break;
                                                        case "4":
                                                            row_uc["tpUnidCarga"] = "4 - Outros";
                                                            break;
                                                    }
                                                    row_uc["idUnidCarga"] = row_infUnidCarga[id_uc]["idUnidCarga"];
                                                    row_uc["item_entrega"] = dtEntregas.Rows[dtEntregas.Rows.Count - 1]["id_entrega"];
                                                    row_uc["id_nota"] = dtNotas.Rows[dtNotas.Rows.Count - 1]["id_nota"];
                                                    row_uc["qtdRat"] = Convert.ToDouble(row_infUnidCarga[id_uc]["qtdRat"].ToString().Replace(".", ","));
                                                    dtUnidCarga.Rows.Add(row_uc);

                                                    if (dsCTe.Tables.Contains("lacUnidCarga"))
                                                    {
                                                        DataRow[] row_lacUcg = dsCTe.Tables["lacUnidCarga"].Select("infUnidCarga_Id = " + row_infUnidCarga[id_uc]["infUnidCarga_Id"].ToString());
                                                        for (int ilcr = 0; ilcr < row_lacUcg.Length; ilcr++)
                                                        {
                                                            DataRow row_nlacre = dtnLacre.NewRow();
                                                            row_nlacre["nLacre"] = row_lacUcg[ilcr]["nLacre"];
                                                            row_nlacre["item_entrega"] = dtEntregas.Rows[dtEntregas.Rows.Count - 1]["id_entrega"];
                                                            row_nlacre["sequencial_uc"] = dtUnidCarga.Rows[dtUnidCarga.Rows.Count - 1]["sequencial"];
                                                            row_nlacre["id_nota"] = dtNotas.Rows[dtNotas.Rows.Count - 1]["id_nota"];
                                                            dtnLacre.Rows.Add(row_nlacre);
                                                        }
                                                    }
                                                }
                                            }
                                            if (dsCTe.Tables.Contains("infUnidTransp"))
                                            {
                                                DataRow[] row_infUnitTransp = dsCTe.Tables["infUnidTransp"].Select("infNFe_id = " + rh_notas[nn]["infNFe_id"].ToString());
                                                for (int id_ut = 0; id_ut < row_infUnitTransp.Length; id_ut++)
                                                {
                                                    DataRow row_dut = dtinfUnidTransp.NewRow();
                                                    switch (row_infUnitTransp[id_ut]["tpUnidTransp"].ToString())
                                                    {
                                                        case "1":
                                                            row_dut["tpUnidTransp"] = "1 - Rodoviário Tração";
                                                            break;
                                                        case "2":
                                                            row_dut["tpUnidTransp"] = "2 - Rodoviário Reboque";
                                                            break;
                                                        case "3":
                                                            row_dut["tpUnidTransp"] = "3 - Navio";
                                                            break;
                                                        case "4":
                                                            row_dut["tpUnidTransp"] = "4 - Balsa";
                                                            break;
                                                        case "5":
                                                            row_dut["tpUnidTransp"] = "5 - Aeronave";
                                                            break;
                                                        case "6":
                                                            row_dut["tpUnidTransp"] = "6 - Vagão";
                                                            break;
                                                        case "7":
                                                            row_dut["tpUnidTransp"] = "7 - Outros";
                                                            break;
                                                    }
                                                    row_dut["idUnidTransp"] = row_infUnitTransp[id_ut]["idUnidTransp"];
                                                    row_dut["item_entrega"] = dtEntregas.Rows[dtEntregas.Rows.Count - 1]["id_entrega"];
                                                    row_dut["id_nota"] = dtNotas.Rows[dtNotas.Rows.Count - 1]["id_nota"];
                                                    dtinfUnidTransp.Rows.Add(row_dut);

                                                    if (dsCTe.Tables.Contains("lacUnidTransp"))
                                                    {
                                                        DataRow[] rlacut = dsCTe.Tables["lacUnidTransp"].Select("infUnidTransp_Id = " + row_infUnitTransp[id_ut]["infUnidTransp_Id"].ToString());
                                                        for (int ilt = 0; ilt < rlacut.Length; ilt++)
                                                        {
                                                            DataRow rlt = dtlacUnidTransp.NewRow();
                                                            rlt["nLacre"] = rlacut[ilt]["nLacre"];
                                                            rlt["item_entrega"] = dtEntregas.Rows[dtEntregas.Rows.Count - 1]["id_entrega"];
                                                            rlt["sequencial_ut"] = dtinfUnidTransp.Rows[dtinfUnidTransp.Rows.Count - 1]["sequencial"];
                                                            rlt["id_nota"] = dtNotas.Rows[dtNotas.Rows.Count - 1]["id_nota"];
                                                            dtlacUnidTransp.Rows.Add(rlt);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                if (dsCTe.Tables.Contains("infDocAnt"))
                                {
                                    DataRow[] row_infAnt = dsCTe.Tables["infDocAnt"].Select("det_id = " + dsCTe.Tables["det"].Rows[ien]["det_id"]?.ToString());
                                    for (int idana = 0; idana < row_infAnt.Length; idana++)
                                    {
                                        DataRow row_nanterior = dtEmiDocAnt.NewRow();
                                        row_nanterior["chCTe"] = row_infAnt[idana]["chCTe"].ToString();
                                        row_nanterior["tpPrest"] = row_infAnt[idana]["tpPrest"].ToString() == "1" ? "1 - Total" : "2 - Parcial";
                                        row_nanterior["item_entrega"] = dtEntregas.Rows[dtEntregas.Rows.Count - 1]["id_entrega"];
                                        dtEmiDocAnt.Rows.Add(row_nanterior);

                                        if (dsCTe.Tables.Contains("infNFeTranspParcial"))
                                        {
                                            DataRow[] row_nfe_anterior_parcial = dsCTe.Tables["infNFeTranspParcial"].Select("infDocAnt_id = " + row_infAnt[idana]["infDocAnt_id"]?.ToString());
                                            for (int infpar = 0; infpar < row_nfe_anterior_parcial.Length; infpar++)
                                            {
                                                DataRow row_nfe_parcial = dtNotaParcial.NewRow();
                                                row_nfe_parcial["chNFe"] = row_nfe_anterior_parcial[infpar]["chNFe"];
                                                row_nfe_parcial["sequencial_nfe_ant"] = dtEmiDocAnt.Rows[dtEmiDocAnt.Rows.Count - 1]["sequencial"];
                                                row_nfe_parcial["item_entrega"] = dtEntregas.Rows[dtEntregas.Rows.Count - 1]["id_entrega"];
                                                dtNotaParcial.Rows.Add(row_nfe_parcial);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Informações do Modal
                        if (dsCTe.Tables.Contains("rodo"))
                        {
                            cbTipoTransp.SelectedIndex = 0;
                            txtRNTRC.Text = VerificaCampo(dsCTe, "rodo", "rntrc", "");
                            dtPrevEntrega.Value = Convert.ToDateTime(VerificaCampo(dsCTe, "rodo", "dPrev", DateTime.Now.ToString()));
                            cbIndLotação.SelectedIndex = Convert.ToInt32(VerificaCampo(dsCTe, "rodo", "lota", "0"));
                            txtCIOT.Text = VerificaCampo(dsCTe, "rodo", "CIOT", "");
                        }
                        else if (dsCTe.Tables.Contains("aereo"))


                        {
                            cbTipoTransp.SelectedIndex = 1;
                            txtMinutaAereo.Text = VerificaCampo(dsCTe, "aereo", "nMinu", "");
                            dtPrevEntregaAereo.Value = Convert.ToDateTime(VerificaCampo(dsCTe, "aereo", "dPrevAereo", DateTime.Now.ToString()));
                            if (VerificaCampo(dsCTe, "aereo", "CL", "") == "M")
                                cbClasseAereo.SelectedIndex = 0;
                            else if (VerificaCampo(dsCTe, "aereo", "CL", "") == "G")
                                cbClasseAereo.SelectedIndex = 1;
                            else if (VerificaCampo(dsCTe, "aereo", "CL", "") == "E")
                                cbClasseAereo.SelectedIndex = 2;
                            txtValTarifaAereo.Text = Convert.ToDouble(VerificaCampo(dsCTe, "tarifa", "vTar", "0").Replace(".", ",")).ToString("n2");
                            txtDimensaoAereo.Text = VerificaCampo(dsCTe, "natCarga", "xDime", "");

                        }

                        else if (dsCTe.Tables.Contains("aquav"))
                        {
                            cbTipoTransp.SelectedIndex = 2;
                            txtNroControleAqua.Text = VerificaCampo(dsCTe, "aquav", "nCtrl", "0");
                            txtIdNavio.Text = VerificaCampo(dsCTe, "aquav", "xNavio", "0");
                            txtValorPrestacaoAqua.Text = Convert.ToDouble(VerificaCampo(dsCTe, "aquav", "vPrest", "0,00").ToString().Replace(".", ",")).ToString("n2");
                            txtAdicionalFrete.Text = Convert.ToDouble(VerificaCampo(dsCTe, "aquav", "vAFRMM", "0,00").ToString().Replace(".", ",")).ToString("n2");
                        }

                        // Informações da carga
                        if (dsCTe.Tables.Contains("infCarga"))
                        {
                            txtValCarga.Text = Convert.ToDouble(VerificaCampo(dsCTe, "infCarga", "vCarga", "0,00").ToString().Replace(".", ",")).ToString("n2");
                            txtProdutoPred.Text = VerificaCampo(dsCTe, "infCarga", "proPred", "").ToString();
                            txtOutrasCaracteristicas.Text = VerificaCampo(dsCTe, "infCarga", "xOutCat", "").ToString();
                        }

                        if (dsCTe.Tables.Contains("infQ"))
                        {
                            for (int iq = 0; iq < dsCTe.Tables["infQ"].Rows.Count; iq++)
                            {
                                try
                                {
                                    DataRow row_units = dtQtdCarga.NewRow();
                                    if (dsCTe.Tables["infQ"].Columns.Contains("cUnid"))
                                    {
                                        row_units["cod_unid_medido"] = RetornaUnidMedida(dsCTe.Tables["infQ"].Rows[iq]["cUnid"].ToString());
                                    }
                                    else
                                    {
                                        row_units["cod_unid_medido"] = "01";
                                    }

                                    if (dsCTe.Tables["infQ"].Columns.Contains("tpMed"))
                                    {
                                        row_units["unid_medida"] = dsCTe.Tables["infQ"].Rows[iq]["tpMed"].ToString();
                                    }
                                    else
                                    {
                                        row_units["unid_medida"] = "Kg";
                                    }

                                    if (dsCTe.Tables["infQ"].Columns.Contains("qCarga"))
                                    {
                                        row_units["qtd_carga"] = Convert.ToDouble(dsCTe.Tables["infQ"].Rows[iq]["qCarga"].ToString().Replace(".", ","));
                                    }
                                    else
                                    {
                                        row_units["qtd_carga"] = 0;
                                    }
                                    dtQtdCarga.Rows.Add(row_units);
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }

                        if (dsCTe.Tables.Contains("ICMS00"))
                        {
                            cbCodSitTrib.Text = "00 - TRIBUTAÇÃO NORMAL DO ICMS";
                            txtPercRedBase.Text = "0,00";
                            txtBase.Text = Convert.ToDouble(dsCTe.Tables["ICMS00"].Rows[0]["vBC"].ToString().Replace(".", ",")).ToString("n2");
                            txtAliqICMS.Text = Convert.ToDouble(dsCTe.Tables["ICMS00"].Rows[0]["pICMS"].ToString().Replace(".", ",")).ToString("n2");
                            txtValICMS.Text = Convert.ToDouble(dsCTe.Tables["ICMS00"].Rows[0]["vICMS"].ToString().Replace(".", ",")).ToString("n2");
                            txtValCred.Text = "0,00";
                        }
                        else if (dsCTe.Tables.Contains("ICMS20"))
                        {
                            cbCodSitTrib.Text = "20 - TRIBUTAÇÃO COM REDUÇÃO DE BC DE ICMS";
                            txtPercRedBase.Text = Convert.ToDouble(dsCTe.Tables["ICMS20"].Rows[0]["pRedBC"].ToString().Replace(".", ",")).ToString("n2");
                            txtBase.Text = Convert.ToDouble(dsCTe.Tables["ICMS20"].Rows[0]["vBC"].ToString().Replace(".", ",")).ToString("n2");
                            txtAliqICMS.Text = Convert.ToDouble(dsCTe.Tables["ICMS20"].Rows[0]["pICMS"].ToString().Replace(".", ",")).ToString("n2");
                            txtValICMS.Text = Convert.ToDouble(dsCTe.Tables["ICMS20"].Rows[0]["vICMS"].ToString().Replace(".", ",")).ToString("n2");
                            txtValCred.Text = "0,00";
                        }
                        else if (dsCTe.Tables.Contains("ICMS45"))
                        {
                            if (dsCTe.Tables["ICMS45"].Rows[0]["cst"].ToString() == "40") cbCodSitTrib.Text = "40 - ICMS ISENÇÃO";
                            else if (dsCTe.Tables["ICMS45"].Rows[0]["cst"].ToString() == "41") cbCodSitTrib.Text = "41 - ICMS NÃO TRIBUTADO";
                            else if (dsCTe.Tables["ICMS45"].Rows[0]["cst"].ToString() == "51") cbCodSitTrib.Text = "51 - ICMS DIFERIDO";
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
                                txtValCred.Text = Convert.ToDouble(VerificaCampo(dsCTe, "ICMS60", "vCred", "0").ToString().Replace(".", ",")).ToString("n2");
                            }
                            catch
                            {

                            }
                        }
                        else if (dsCTe.Tables.Contains("ICMS90"))
                        {
                            cbCodSitTrib.Text = "90 - ICMS OUTROS";
                            txtPercRedBase.Text = Convert.ToDouble(VerificaCampo(dsCTe, "ICMS90", "pRedBC", "0,00").ToString().Replace(".", ",")).ToString("n2");
                            txtBase.Text = Convert.ToDouble(dsCTe.Tables["ICMS90"].Rows[0]["vBC"].ToString().Replace(".", ",")).ToString("n2");
                            txtAliqICMS.Text = Convert.ToDouble(dsCTe.Tables["ICMS90"].Rows[0]["pICMS"].ToString().Replace(".", ",")).ToString("n2");
                            txtValICMS.Text = Convert.ToDouble(dsCTe.Tables["ICMS90"].Rows[0]["vICMS"].ToString().Replace(".", ",")).ToString("n2");
                            txtValCred.Text = Convert.ToDouble(VerificaCampo(dsCTe, "ICMS90", "vCred", "0,00").ToString().Replace(".", ",")).ToString("n2");
                        }
                        else if (dsCTe.Tables.Contains("ICMSOutraUF"))
                        {
                            cbCodSitTrib.Text = "90 - ICMS DEVIDO A UF DE ORIGEM DA PRESTAÇÃO";
                            txtPercRedBase.Text = Convert.ToDouble(dsCTe.Tables["ICMSOutraUF"].Rows[0]["pRedBCOutraUF"].ToString().Replace(".", ",")).ToString("n2");
                            txtBase.Text = Convert.ToDouble(dsCTe.Tables["ICMSOutraUF"].Rows[0]["vBCOutraUF"].ToString().Replace(".", ",")).ToString("n2");
                            txtAliqICMS.Text = Convert.ToDouble(dsCTe.Tables["ICMSOutraUF"].Rows[0]["pICMSOutraUF"].ToString().Replace(".", ",")).ToString("n2");
                            txtValICMS.Text = Convert.ToDouble(dsCTe.Tables["ICMSOutraUF"].Rows[0]["vICMSOutraUF"].ToString().Replace(".", ",")).ToString("n2");
                        }
                        else if (dsCTe.Tables.Contains("ICMSSN"))
                        {
                            cbCodSitTrib.Text = "SIMPLES NACIONAL";
                            txtPercRedBase.Text = "0,00";
                            txtBase.Text = "0,00";
                            txtAliqICMS.Text = "0,00";
                            txtValICMS.Text = "0,00";
                            txtValCred.Text = "0,00";
                        }

                        // Totalização de valores
                        if (dsCTe.Tables.Contains("total"))
                        {
                            txtTotalPrestServico.Text = Convert.ToDouble(dsCTe.Tables["total"].Rows[0]["vTPrest"].ToString().Replace(".", ",")).ToString("n2");
                            txtValReceber.Text = Convert.ToDouble(dsCTe.Tables["total"].Rows[0]["vTRec"].ToString().Replace(".", ",")).ToString("n2");
                        }
                        // CTe de substituição
                        if (dsCTe.Tables.Contains("infCteSub"))
                        {
                            txtChaveAcessoSubstituicao.Text = dsCTe.Tables["infCteSub"].Rows[0]["chCte"].ToString();
                        }

                        // ICMS Destinatário 
                        if (dsCTe.Tables.Contains("ICMSUFFim"))
                        {
                            cp_06_00.txtBCIcmsUfFim.Text = Convert.ToDouble(dsCTe.Tables["ICMSUFFim"].Rows[0]["vBCUFFim"].ToString().Replace(".", ",")).ToString("n2");
                            cp_06_00.txtICMSCombPobreza.Text = Convert.ToDouble(dsCTe.Tables["ICMSUFFim"].Rows[0]["pFCPUFFim"].ToString().Replace(".", ",")).ToString("n2");
                            cp_06_00.txtAliqIntUFFim.Text = Convert.ToDouble(dsCTe.Tables["ICMSUFFim"].Rows[0]["pICMSUFFim"].ToString().Replace(".", ",")).ToString("n2");
                            cp_06_00.txtAliqInterUF.Text = Convert.ToDouble(dsCTe.Tables["ICMSUFFim"].Rows[0]["pICMSInter"].ToString().Replace(".", ",")).ToString("n2");
                            cp_06_00.txtPartilhaICMS.Text = Convert.ToDouble(VerificaCampo(dsCTe, "ICMSUFFim", "pICMSInterPart", "0,00").Replace(".", ",")).ToString("n2");
                            cp_06_00.txtValICMSCombPobreza.Text = Convert.ToDouble(dsCTe.Tables["ICMSUFFim"].Rows[0]["vFCPUFFim"].ToString().Replace(".", ",")).ToString("n2");
                            cp_06_00.txtValICMSPartFim.Text = Convert.ToDouble(dsCTe.Tables["ICMSUFFim"].Rows[0]["vICMSUFFim"].ToString().Replace(".", ",")).ToString("n2");
                            cp_06_00.txtValIcmsPartInicio.Text = Convert.ToDouble(dsCTe.Tables["ICMSUFFim"].Rows[0]["vICMSUFIni"].ToString().Replace(".", ",")).ToString("n2");
                            ckPrestServTransp.Checked = true;
                        }

                        if (!tabMae.Contains(tabXML))
                            tabMae.TabPages.Insert(1, tabXML);

                        if (Convert.ToInt32(dtCTeXML.Rows[0]["percentual"]) == 0 && string.IsNullOrEmpty(dtCTe.Rows[0]["protocolo_nfe"].ToString()))
                        {
                            HabilitaPaineis(true);
                            tbrEstornarCTe.Visible = false;
                            tbrSalvarCTe.Enabled = true;
                            tbrCancelarCTe.Visible = false;
                            tbrEnviarCTe.Visible = true;
                            tbrEnviarCTe.Enabled = true;
                            lblSituacaoCTe.Text = "Aberto";
                            ChamandoValidacao_Validating(new object(), new System.ComponentModel.CancelEventArgs());
                        }
                        else if (Convert.ToInt32(dtCTeXML.Rows[0]["percentual"]) == (int)Situacao_nfe.Fechado)
                        {
                            HabilitaPaineis(false);
                            tbrEstornarCTe.Visible = true;
                            tbrEstornarCTe.Enabled = true;
                            tbrSalvarCTe.Enabled = false;
                            tbrCancelarCTe.Visible = false;
                            tbrEnviarCTe.Visible = true;
                            tbrEnviarCTe.Enabled = true;
                            lblSituacaoCTe.Text = "Fechado";
                            dtErros.Rows.Clear();
                        }
                        else if (Convert.ToInt32(dtCTeXML.Rows[0]["percentual"]) == (int)Situacao_nfe.Enviada)
                        {
                            HabilitaPaineis(false);
                            tbrEstornarCTe.Visible = false;
                            tbrSalvarCTe.Enabled = false;
                            tbrCancelarCTe.Visible = true;
                            tbrEnviarCTe.Visible = false;
                            lblSituacaoCTe.Text = "Enviado";
                            dtErros.Rows.Clear();
                        }
                        else if (Convert.ToInt32(dtCTeXML.Rows[0]["percentual"]) == (int)Situacao_nfe.Cancelada)
                        {

                            HabilitaPaineis(false);
                            tbrEstornarCTe.Visible = false;
                            tbrSalvarCTe.Enabled = false;
                            tbrCancelarCTe.Visible = false;
                            tbrEnviarCTe.Visible = false;
                            lblSituacaoCTe.Text = "Cancelado";
                            if (!tabMae.Contains(tabPreview))
                                tabMae.Controls.Remove(tabPreview);
                            dtErros.Rows.Clear();
                        }
                        else if (Convert.ToInt32(dtCTeXML.Rows[0]["percentual"]) == (int)Situacao_nfe.Inutilizada)
                        {
                            HabilitaPaineis(false);
                            tbrEstornarCTe.Visible = false;
                            tbrSalvarCTe.Enabled = false;
                            tbrCancelarCTe.Visible = false;
                            tbrEnviarCTe.Visible = false;
                            lblSituacaoCTe.Text = "Inutilizado";
                            if (!tabMae.Contains(tabPreview)) tabMae.Controls.Remove(tabPreview);
                            dtErros.Rows.Clear();
                        }

                        protocolo_cte = dtCTe.Rows[0]["recibo_nfe"].ToString().Trim();
                        if (!string.IsNullOrEmpty(dtCTe.Rows[0]["recibo_nfe"].ToString().Trim()))
                        {
                            bool sit = false;
                            if (string.IsNullOrEmpty(dtCTe.Rows[0]["protocolo_nfe"].ToString()))
                            {
                                if (string.IsNullOrEmpty(dtCTe.Rows[0]["motivo_erro_retorno_nfe"].ToString()))
                                {
                                    cte_Simplificado.conhecimento_gerando = Convert.ToInt32(nota);
                                    sit = cte_Simplificado.ConsultaProtocolo(dtCTe.Rows[0]["recibo_nfe"].ToString(), Convert.ToInt32( dtCTe.Rows[0]["lote_nfe"].ToString()));
                                }
                            }
                        }

                        else
                        {
                            if (!(Convert.ToInt32(dtCTeXML.Rows[0]["percentual"]) == (int)Situacao_nfe.Cancelada))
                            {
                                if (!tabMae.Controls.Contains(tabPreview))
                                    tabMae.TabPages.Insert(2, tabPreview);
                            }
                        }

                        if (!string.IsNullOrEmpty(dtCTe.Rows[0]["protocolo_nfe"].ToString()))
                        {
                            tabMae.SelectedTab = tabMonitoracao;
                            btnChave.Enabled = true;
                        }
                    }
                    else
                    {
                        MessageBox.Show("CT-e não encontrado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Novo();
                        txtCTe.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("CT-e não encontrado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Novo();
                    txtCTe.Focus();
                }
            }
            else
            {
                MessageBox.Show("CT-e não encontrado!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Novo();
                txtCTe.Focus();
            }
        }
    }
}
