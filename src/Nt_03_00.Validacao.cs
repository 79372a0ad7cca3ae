/*
 * Checks the configuration screen's text boxes and grid-bound tables before they are accepted, and
 * fills blank cells with default numbers along the way. A single method first commits pending grid
 * edits. It then walks the header fields and each table in dsConfig in a fixed order, looking up
 * every CFOP code in the dtCfo catalog and enforcing length and percentage ranges. The first
 * failed check throws, so later checks never run, and any defaults written before that point stay
 * in the tables. The catch turns that exception into an error report and a message box, and the
 * method returns true only when every check passes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace nota
{
    public partial class Nt_03_00 : Meus_Controles.Form_pai2
    {

        #region Validação
        /// <summary>
        /// Returns true when every field and row passes. Callers get false only after the user has
        /// already seen the error message, so they need not show one themselves. Besides checking,
        /// the method writes defaults into empty cells and text boxes, so calling it changes the
        /// data even when it returns false. Each check throws a plain Exception whose text names
        /// the tab and, for grids, the one-based row, and the single catch at the end handles them
        /// all.
        /// </summary>
        private Boolean  ValidandoDados()
        {
            try
            {
                   
                
                // Commits any cell the user is still typing in, so the dsConfig rows read below
                // hold the edited values rather than the ones from before the edit.
                gridCNPJAut.EndEdit();
                gridCFOPPerm.EndEdit();
                gridCFOPPermIpi.EndEdit();
                gridCFOPIPI.EndEdit();
                gridCFOPICMS.EndEdit();
                gridICMSporCFO.EndEdit();
                gridCFOPSubst.EndEdit();
                gridSubstTrib.EndEdit();
                gridMsgCFOP.EndEdit();
                gridCFOPFinanceiro.EndEdit();
                gridCSTs.EndEdit();
                gridSomatoria.EndEdit();
                gridFormulas.EndEdit();
                gridOpcoes.EndEdit();
                gridCFOPsBloqueados.EndEdit();
                gridIBS.EndEdit();
                gridCBS.EndEdit();



                // A blank or whitespace-only series is rejected before the conversion below, which
                // would otherwise fail with a format error instead of this message.
                if ( String.IsNullOrEmpty(txtSerie.Text.Trim()) ) throw new Exception("Número de série de NF-e inválido! Aba NFe");

                // Non-numeric text makes Convert.ToInt32 throw, and that message reaches the user
                // through the catch. Only the upper bound is tested here, so 1000 fails and 999
                // passes.
                if (Convert.ToInt32(txtSerie.Text.Trim()) > 999)
                {
                    throw new Exception("Série de NFe não permitida, somente serão aceitas de 0 a 999! Aba NFe");
                }


                // The NFC-e series only has to be non-blank; it is neither parsed nor
                // range-checked.
                if ( String.IsNullOrEmpty(txtSerieNFCe.Text.Trim()) ) throw new Exception("Número de série NFC-e inválido! Aba NFe");

                if ( String.IsNullOrEmpty(txtCFOP.Text.Trim()) ) throw new Exception("Número de CFOP cabeça inválido! Aba NFe");

                // A CFOP is valid only if dtCfo has a row whose codigo equals it. For example,
                // '5102' builds the filter codigo = '5102', and an empty result array means the
                // code is unknown. The same lookup pattern is reused for the grids below, with dr
                // reassigned each time.
                DataRow[] dr = dtCfo.Select("codigo = '" + txtCFOP.Text.Trim() + "'");
                if (dr.Length == 0) throw new Exception("Número de CFOP cabeça inválido! Aba NFe");

                for (int i = 0; i < dsConfig.dtCNPJAut.Rows.Count; i++)
                {
                    // The cnpj value is not trimmed here, so its raw length must be exactly 11 or
                    // 14. A blank cell has length 0 and fails, as does a 14-digit value with a
                    // trailing space.
                    if (dsConfig.dtCNPJAut.Rows[i]["cnpj"].ToString().Length != 11 && dsConfig.dtCNPJAut.Rows[i]["cnpj"].ToString().Length != 14) throw new Exception("CPF/CNPJ inválido! O CNPJ deve ter 14 dígitos, o CPF deve ter 11. Aba NFe");
                }

                // In this grid the CFOP is mandatory: a blank cell fails with its own message
                // before any lookup, and a filled one must exist in dtCfo.
                for (int i = 0; i < dsConfig.dtCFOPPerm.Rows.Count; i++)
                {
                    if (!String.IsNullOrEmpty(dsConfig.dtCFOPPerm.Rows[i]["cfop"].ToString().Trim()))
                    {
                        dr = dtCfo.Select("codigo = '" + dsConfig.dtCFOPPerm.Rows[i]["cfop"].ToString().Trim() + "'");
                        if (dr.Length == 0) throw new Exception("Número de CFOP inválido! Aba NFe - Grade de CFOP de Permissão de Crédito, linha " + (i + 1).ToString() + "!");
                    }
                    else throw new Exception("CFOP em branco! Aba NFe Grade CFOP de Permisão de Crédito! Verifique a linha "+(i+1).ToString() +"!");
                }

                if (String.IsNullOrEmpty(txtAliquotaICMS.Text.Trim())) txtAliquotaICMS.Text = "0,00";
                if (Convert.ToDouble(txtAliquotaICMS.Text) < 0 || Convert.ToDouble(txtAliquotaICMS.Text) > 100) throw new Exception("Alíquota de permissão de Crédito inválida");

                // The accountant e-mail is optional; ValidaEmail is called only when something was
                // typed.
                if (!String.IsNullOrEmpty(txtEmailContador.Text.Trim()))
                {
                    if (!padrao.utilitarios.ValidaEmail(txtEmailContador.Text.Trim()))
                    {
                        throw new Exception("E-Mail do contador inválido!");
                    }
                }

                for (int i = 0; i < dsConfig.dtCFOPIPI.Rows.Count; i++)
                {
                    // In the IPI grid the CFOP is optional and is looked up only when filled.
                    if (!String.IsNullOrEmpty(dsConfig.dtCFOPIPI.Rows[i]["cfop"].ToString().Trim()))
                    {
                        dr = dtCfo.Select("codigo = '" + dsConfig.dtCFOPIPI.Rows[i]["cfop"].ToString().Trim() + "'");
                        if (dr.Length == 0) throw new Exception("Número de CFOP inválido! Aba Impostos - Grade de IPI, linha " + (i + 1).ToString());
                    }
                    if (!String.IsNullOrEmpty(dsConfig.dtCFOPIPI.Rows[i]["ncm"].ToString().Trim()))
                    {
                    }


                    // An empty percentage becomes -1,00, the lowest value the range test accepts,
                    // so a blank cell passes. Anything below -1 or above 100, such as 150, fails.
                    if (String.IsNullOrEmpty(dsConfig.dtCFOPIPI.Rows[i]["valor"].ToString().Trim())) dsConfig.dtCFOPIPI.Rows[i]["valor"] = "-1,00";
                    if (Convert.ToDouble(dsConfig.dtCFOPIPI.Rows[i]["valor"]) < -1 || Convert.ToDouble(dsConfig.dtCFOPIPI.Rows[i]["valor"]) > 100) throw new Exception("Percentual inválido! Aba Impostos - Grade IPI, linha " + (i + 1).ToString());
                }

                // Only presence is checked for this percentage; no numeric range is applied.
                if (String.IsNullOrEmpty(txtPercICMSPF.Text.Trim())) throw new Exception("Percentual de ICMS de Pessoa Física inválido!");

                for (int i = 0; i < dsConfig.dtCFOPICMS.Rows.Count; i++)
                {
                    // Unlike most grids there is no blank test here: an empty cell builds codigo =
                    // '' and fails unless dtCfo holds an empty code. The null-conditional does not
                    // change this, because an unset DataRow field is DBNull, whose text is empty.
                    dr = dtCfo.Select("codigo = '" + dsConfig.dtCFOPICMS.Rows[i]["cfop"]?.ToString() + "'");
                    if (dr.Length == 0) throw new Exception("Número de CFOP inválido! Aba Impostos - Grade de cálculo somente pelas CFOPs, linha " + (i + 1).ToString());
                }


                // Each ICMS row holds three percentages with different floors: reducao from -1,
                // perSobRed from 0 and valor from -2, all capped at 100. Blanks become -1, 0 and
                // -1 respectively, each inside its own range.
                for (int i = 0; i < dsConfig.dtICMSporCFO.Rows.Count; i++)
                {
                    if (!String.IsNullOrEmpty(dsConfig.dtICMSporCFO.Rows[i]["cfo"].ToString().Trim()))
                    {
                        dr = dtCfo.Select("codigo = '" + dsConfig.dtICMSporCFO.Rows[i]["cfo"].ToString().Trim() + "'");
                        if (dr.Length == 0) throw new Exception("Número de CFOP inválido! Aba Impostos - Grade de ICMS, linha " + (i + 1).ToString());
                    }
                    if (!String.IsNullOrEmpty(dsConfig.dtICMSporCFO.Rows[i]["ncm"].ToString().Trim()))
                    {
                    }

                    if (String.IsNullOrEmpty(dsConfig.dtICMSporCFO.Rows[i]["reducao"].ToString().Trim())) dsConfig.dtICMSporCFO.Rows[i]["reducao"] = "-1,00";
                    if (Convert.ToDouble(dsConfig.dtICMSporCFO.Rows[i]["reducao"]) < -1 || Convert.ToDouble(dsConfig.dtICMSporCFO.Rows[i]["reducao"]) > 100) throw new Exception("Percentual de redução de ICMS inválido!");

                    if (String.IsNullOrEmpty(dsConfig.dtICMSporCFO.Rows[i]["perSobRed"].ToString().Trim())) dsConfig.dtICMSporCFO.Rows[i]["perSobRed"] = "0,00";
                    if (Convert.ToDouble(dsConfig.dtICMSporCFO.Rows[i]["perSobRed"]) < 0 || Convert.ToDouble(dsConfig.dtICMSporCFO.Rows[i]["perSobRed"]) > 100) throw new Exception("Percentual sobre a base de ICMS inválido!");

                    if (String.IsNullOrEmpty(dsConfig.dtICMSporCFO.Rows[i]["valor"].ToString().Trim())) dsConfig.dtICMSporCFO.Rows[i]["valor"] = "-1,00";
                    // valor accepts values down to -2 while reducao above stops at -1, so -1.5
                    // passes here but would fail as reducao.
                    if (Convert.ToDouble(dsConfig.dtICMSporCFO.Rows[i]["valor"]) < -2 || Convert.ToDouble(dsConfig.dtICMSporCFO.Rows[i]["valor"]) > 100) throw new Exception("Percentual sobre a base de ICMS inválido!");

                }

                // In substitution rows the CFOP is optional. Five percentage columns are each
                // given a default when blank and then checked against their own range.
                for (int i = 0; i < dsConfig.dtSubstituicao.Rows.Count; i++)
                {
                    if (!String.IsNullOrEmpty(dsConfig.dtSubstituicao.Rows[i]["cfop"].ToString().Trim()))
                    {
                        dr = dtCfo.Select("codigo = '" + dsConfig.dtSubstituicao.Rows[i]["cfop"].ToString().Trim() + "'");
                        if (dr.Length == 0) throw new Exception("Número de CFOP inválido! Aba Impostos - Grade de Subst. Tributária, linha " + (i + 1).ToString());
                    }
                    if (!String.IsNullOrEmpty(dsConfig.dtSubstituicao.Rows[i]["ncm"].ToString().Trim()))
                    {
                    }

                    if (String.IsNullOrEmpty(dsConfig.dtSubstituicao.Rows[i]["MVA"].ToString().Trim())) dsConfig.dtSubstituicao.Rows[i]["MVA"] = "-1,00";
                    // MVA has only a floor of -1 and no upper limit, so 250 passes.
                    if (Convert.ToDouble(dsConfig.dtSubstituicao.Rows[i]["MVA"]) < -1) throw new Exception("Percentual do MVA inválido!");

                    if (String.IsNullOrEmpty(dsConfig.dtSubstituicao.Rows[i]["perc_subst"].ToString().Trim())) dsConfig.dtSubstituicao.Rows[i]["perc_subst"] = "-1,00";
                    // perc_subst defaults to -1 but accepts values down to -2, the same range as
                    // valor in the ICMS grid.
                    if (Convert.ToDouble(dsConfig.dtSubstituicao.Rows[i]["perc_subst"]) < -2 || Convert.ToDouble(dsConfig.dtSubstituicao.Rows[i]["perc_subst"]) > 100) throw new Exception("Percentual sobre a base de ICMS inválido!");

                    if (String.IsNullOrEmpty(dsConfig.dtSubstituicao.Rows[i]["Reducao"].ToString().Trim())) dsConfig.dtSubstituicao.Rows[i]["Reducao"] = "0,00";
                    if (Convert.ToDouble(dsConfig.dtSubstituicao.Rows[i]["Reducao"]) < 0 || Convert.ToDouble(dsConfig.dtSubstituicao.Rows[i]["Reducao"]) > 100) throw new Exception("Percentual redução da base de ICMS inválido!");

                    if (String.IsNullOrEmpty(dsConfig.dtSubstituicao.Rows[i]["icms_venda"].ToString().Trim())) dsConfig.dtSubstituicao.Rows[i]["icms_venda"] = "0,00";
                    // A value outside 0 to 100 is tolerated only when it is exactly -3. For
                    // example, -3 passes while -2 or 101 throw.
                    if (Convert.ToDouble(dsConfig.dtSubstituicao.Rows[i]["icms_venda"]) < 0 || Convert.ToDouble(dsConfig.dtSubstituicao.Rows[i]["icms_venda"]) > 100)
                    {
                        if (Convert.ToDouble(dsConfig.dtSubstituicao.Rows[i]["icms_venda"]) != -3) throw new Exception("Percentual de ICMS de venda inválido!");
                    };

                    if (String.IsNullOrEmpty(dsConfig.dtSubstituicao.Rows[i]["red_base_icms_venda"].ToString().Trim())) dsConfig.dtSubstituicao.Rows[i]["red_base_icms_venda"] = "0,00";
                    // -1 is accepted as an exception to the 0 to 100 range. So -1 passes, -0.5 and
                    // 120 fail, and a blank becomes 0,00 and passes.
                    if (Convert.ToDouble(dsConfig.dtSubstituicao.Rows[i]["red_base_icms_venda"]) != -1)
                    {
                        if (Convert.ToDouble(dsConfig.dtSubstituicao.Rows[i]["red_base_icms_venda"]) < 0 || Convert.ToDouble(dsConfig.dtSubstituicao.Rows[i]["red_base_icms_venda"]) > 100) throw new Exception("Percentual da redução da base de ICMS de venda inválido!");
                    }
                }

                // The four service-tax percentages below only have to be non-blank; none is parsed
                // or range-checked.
                if (String.IsNullOrEmpty(txtPercISSQN.Text.Trim())) throw new Exception("Percentual do ISSQN inválido!");

                if (String.IsNullOrEmpty(txtPercINSS.Text.Trim())) throw new Exception("Percentual do INSS inválido!");

                if (String.IsNullOrEmpty(txtPercCSLL.Text.Trim())) throw new Exception("Percentual do CSLL inválido!");

                if (String.IsNullOrEmpty(txtIRRF.Text.Trim())) throw new Exception("Percentual do IRRF inválido!");

                // With nothing selected, the first entry is chosen rather than rejected. If the
                // list has no items, setting index 0 throws and the catch reports it.
                if (cbNaturezaOperacao.SelectedIndex<0)  cbNaturezaOperacao.SelectedIndex = 0;

                // In IBS rows the CFOP is optional. pIBSUF must lie above -1 and at most 100, so
                // -1 itself is rejected while -0.5 and 100 pass.
                for (int i = 0; i < dsConfig.dtIBS.Rows.Count; i++)
                {
                    if (!String.IsNullOrEmpty(dsConfig.dtIBS.Rows[i]["cfo"].ToString().Trim()))
                    {
                        dr = dtCfo.Select("codigo = '" + dsConfig.dtIBS.Rows[i]["cfo"].ToString().Trim() + "'");
                        if (dr.Length == 0) throw new Exception("Número de CFOP inválido! Aba Impostos - Grade de IBS, linha " + (i + 1).ToString());
                    };

                    if (String.IsNullOrEmpty(dsConfig.dtIBS.Rows[i]["pIBSUF"].ToString().Trim())) dsConfig.dtIBS.Rows[i]["pIBSUF"] = "-1,00";
                    if (Convert.ToDouble(dsConfig.dtIBS.Rows[i]["pIBSUF"]) <= -1 || Convert.ToDouble(dsConfig.dtIBS.Rows[i]["pIBSUF"]) > 100) throw new Exception("Percentual do IBS Estadual inválido!");

                    // pIBSMun gets no default and is converted directly, with the same open lower
                    // bound as pIBSUF.
                    if (Convert.ToDouble(dsConfig.dtIBS.Rows[i]["pIBSMun"]) <= -1 || Convert.ToDouble(dsConfig.dtIBS.Rows[i]["pIBSMun"]) > 100) throw new Exception("Percentual do IBS Municipal inválido!");

                    // The remaining IBS percentages only receive 0,00 when blank; no range is
                    // enforced on them.
                    if (String.IsNullOrEmpty(dsConfig.dtIBS.Rows[i]["pDifEstadual"].ToString().Trim())) dsConfig.dtIBS.Rows[i]["pDifEstadual"] = "0,00";

                    if (String.IsNullOrEmpty(dsConfig.dtIBS.Rows[i]["pDifMunicipal"].ToString().Trim())) dsConfig.dtIBS.Rows[i]["pDifMunicipal"] = "0,00";

                    if (String.IsNullOrEmpty(dsConfig.dtIBS.Rows[i]["pRedAliqMunicipal"].ToString().Trim())) dsConfig.dtIBS.Rows[i]["pRedAliqMunicipal"] = "0,00";

                    if (String.IsNullOrEmpty(dsConfig.dtIBS.Rows[i]["pAliqEfetMunicipal"].ToString().Trim())) dsConfig.dtIBS.Rows[i]["pAliqEfetMunicipal"] = "0,00";

                    if (String.IsNullOrEmpty(dsConfig.dtIBS.Rows[i]["pCredPres"].ToString().Trim())) dsConfig.dtIBS.Rows[i]["pCredPres"] = "0,00";


                }

                // In CBS rows the CFOP lookup is optional, and every blank percentage becomes 0,00
                // without any range test.
                for (int i = 0; i < dsConfig.dtCBS.Rows.Count; i++)
                {
                    if (!String.IsNullOrEmpty(dsConfig.dtCBS.Rows[i]["cfo"].ToString().Trim()))
                    {
                        dr = dtCfo.Select("codigo = '" + dsConfig.dtCBS.Rows[i]["cfo"].ToString().Trim() + "'");
                        if (dr.Length == 0) throw new Exception("Número de CFOP inválido! Aba Impostos - Grade de CBS, linha " + (i + 1).ToString());
                    };

                    if (String.IsNullOrEmpty(dsConfig.dtCBS.Rows[i]["pCBS"].ToString().Trim())) dsConfig.dtCBS.Rows[i]["pCBS"] = "0,00";

                    if (String.IsNullOrEmpty(dsConfig.dtCBS.Rows[i]["pDifCBS"].ToString().Trim())) dsConfig.dtCBS.Rows[i]["pDifCBS"] = "0,00";

                    if (String.IsNullOrEmpty(dsConfig.dtCBS.Rows[i]["pRedAliq"].ToString().Trim())) dsConfig.dtCBS.Rows[i]["pRedAliq"] = "0,00";

                    if (String.IsNullOrEmpty(dsConfig.dtCBS.Rows[i]["pCredPres"].ToString().Trim())) dsConfig.dtCBS.Rows[i]["pCredPres"] = "0,00";
                }


                // In message rows the CFOP and CPF/CNPJ are optional, but a filled document must
                // be 11 or 14 characters after trimming. The message text itself is required.
                for (int i = 0; i < dsConfig.dtMensagens.Rows.Count; i++)
                {
                    if (!String.IsNullOrEmpty(dsConfig.dtMensagens.Rows[i]["cfop"].ToString().Trim()))
                    {
                        dr = dtCfo.Select("codigo = '" + dsConfig.dtMensagens.Rows[i]["cfop"].ToString().Trim() + "'");
                        if (dr.Length == 0) throw new Exception("Número de CFOP inválido! Aba Mensagens - Grade de Mensagens, linha " + (i + 1).ToString());
                    }
                    if (!String.IsNullOrEmpty(dsConfig.dtMensagens.Rows[i]["ncm"].ToString().Trim()))
                    {
                    }

                    if (!String.IsNullOrEmpty(dsConfig.dtMensagens.Rows[i]["cnpj"].ToString().Trim()))
                    {
                        if (dsConfig.dtMensagens.Rows[i]["cnpj"].ToString().Trim().Length != 14 && dsConfig.dtMensagens.Rows[i]["cnpj"].ToString().Trim().Length != 11) throw new Exception("CNPJ inválido! Ele deve ter 14 dígitos para CNPJ ou 11 caracteres para CPF! Aba Mensagens - Grade Mensagens, linha " + (i + 1).ToString());
                    }
                    if (String.IsNullOrEmpty(dsConfig.dtMensagens.Rows[i]["mensagem"].ToString().Trim())) throw new Exception("A mensagem está em branco!  Aba Mensagens linha "  +(i+1).ToString());
                }


                for (int i = 0; i < dsConfig.dtCFOPFinanceiro.Rows.Count; i++)
                {
                    // Rows in this grid must name a CFOP. The blank test runs first, so the lookup
                    // below never sees an empty value.
                    if (String.IsNullOrEmpty(dsConfig.dtCFOPFinanceiro.Rows[i]["cfop"].ToString().Trim())) throw new Exception("Número de CFOP inválido! Aba Mensagens - Grade de Mensagens, linha " + (i + 1).ToString());
                    // The code is placed in the filter without quotes, so the expression parser
                    // reads it as a literal rather than as quoted text; for example, 5102 yields
                    // codigo = 5102. Text the parser cannot read makes Select throw, and the catch
                    // shows that message.
                    dr = dtCfo.Select("codigo = " + dsConfig.dtCFOPFinanceiro.Rows[i]["cfop"].ToString().Trim());
                    if (dr.Length == 0) throw new Exception("Número de CFOP inválido! Aba Financeiro - Grade de CFOP sem financeiro, linha " + (i + 1).ToString());
                }

                // CST rows use the same unquoted lookup, but only for a filled CFOP. PIS and
                // COFINS percentages default to 0,00 and must fall between -1 and 100.
                for (int i = 0; i < dsConfig.dtCST.Rows.Count; i++)
                {
                    if (!String.IsNullOrEmpty(dsConfig.dtCST.Rows[i]["cfop"].ToString().Trim()))
                    {
                        dr = dtCfo.Select("codigo = " + dsConfig.dtCST.Rows[i]["cfop"].ToString().Trim());
                        if (dr.Length == 0) throw new Exception("Número de CFOP inválido! Aba Mensagens - Grade de Mensagens, linha " + (i + 1).ToString());
                    }
                    if (!String.IsNullOrEmpty(dsConfig.dtCST.Rows[i]["ncm"].ToString().Trim()))
                    {
                    }

                    if (String.IsNullOrEmpty(dsConfig.dtCST.Rows[i]["perc_pis"].ToString().Trim())) dsConfig.dtCST.Rows[i]["perc_pis"] = "0,00";
                    if (Convert.ToDouble(dsConfig.dtCST.Rows[i]["perc_pis"]) < -1 || Convert.ToDouble(dsConfig.dtCST.Rows[i]["perc_pis"]) > 100) throw new Exception("Percentual pis inválido! Aba CST");

                    if (String.IsNullOrEmpty(dsConfig.dtCST.Rows[i]["perc_cofins"].ToString().Trim())) dsConfig.dtCST.Rows[i]["perc_cofins"] = "0,00";
                    if (Convert.ToDouble(dsConfig.dtCST.Rows[i]["perc_cofins"]) < -1 || Convert.ToDouble(dsConfig.dtCST.Rows[i]["perc_cofins"]) > 100) throw new Exception("Percentual cofins inválido! Aba CST");

                }

                // Options rows have no blank test, so an empty CFOP builds codigo = '' and fails
                // the lookup unless dtCfo holds an empty code. A filled cnpj must be 11 or 14
                // characters after trimming.
                for (int i = 0; i < dsConfig.dtOpcoes.Rows.Count; i++)
                {
                    dr = dtCfo.Select("codigo = '" + dsConfig.dtOpcoes.Rows[i]["cfop"].ToString().Trim() + "'");
                    if (dr.Length == 0) throw new Exception("Número de CFOP inválido! Aba Opções - Grade de Opções, linha " + (i + 1).ToString());

                    if (!String.IsNullOrEmpty(dsConfig.dtOpcoes.Rows[i]["cnpj"].ToString().Trim()))
                    {
                        if (dsConfig.dtOpcoes.Rows[i]["cnpj"].ToString().Trim().Length != 14 && dsConfig.dtOpcoes.Rows[i]["cnpj"].ToString().Trim().Length != 11) throw new Exception("CNPJ inválido! Ele deve ter 14 dígitos para CNPJ ou 11 caracteres para CPF! Aba Outros - Grade Opções, linha " + (i + 1).ToString());
                    }

                }

                // Blocked-CFOP rows need a non-blank code that also exists in dtCfo.
                for (int i = 0; i < dsConfig.dtCFOPBloqueados.Rows.Count; i++)
                {
                    if (String.IsNullOrEmpty(dsConfig.dtCFOPBloqueados.Rows[i]["cfop"].ToString().Trim())) throw new Exception("Número de CFOP inválido! Aba Opções - Grade de CFOP bloqueados, linha " + (i + 1).ToString());

                    dr = dtCfo.Select("codigo = '" + dsConfig.dtCFOPBloqueados.Rows[i]["cfop"].ToString().Trim() + "'");
                    if (dr.Length == 0) throw new Exception("Número de CFOP inválido! Aba Opções - Grade de CFOP bloqueado, linha " + (i + 1).ToString());

                }

               


                // The SAT fields are checked only when SAT is switched on; otherwise they may stay
                // blank.
                if (ckAtivarSat.Checked)
                {
                    if (String.IsNullOrEmpty(txtCodAtivacaoSAT.Text.Trim())) throw new Exception("O código de ativação do SAT não pode ficar em branco!");
                    if (String.IsNullOrEmpty(txtCaixaSAT.Text.Trim())) throw new Exception("O número do caixa do SAT não pode ficar em branco!");
                    if (String.IsNullOrEmpty(txtVersaoSAT.Text.Trim())) throw new Exception("O número da versão do SAT não pode ficar em branco!");
                    if (String.IsNullOrEmpty(txtAssinaturaACSat.Text.Trim())) throw new Exception("A assinatura do SAT é obrigatória!");
                    // The signature length is measured after trimming, so surrounding spaces do
                    // not count toward the required length.
                    if (txtAssinaturaACSat.Text.Trim().Length != 344) throw new Exception("Assinatura do Aplicativo Comercial inválida! Deve ter 344 caracteres!");
                }

                // The commit is repeated before reporting success, after defaults have been
                // written into the tables.
                gridCNPJAut.EndEdit();
                gridCFOPPerm.EndEdit();
                gridCFOPPermIpi.EndEdit();
                gridCFOPIPI.EndEdit();
                gridCFOPICMS.EndEdit();
                gridICMSporCFO.EndEdit();
                gridCFOPSubst.EndEdit();
                gridSubstTrib.EndEdit();
                gridMsgCFOP.EndEdit();
                gridCFOPFinanceiro.EndEdit();
                gridCSTs.EndEdit();
                gridSomatoria.EndEdit();
                gridFormulas.EndEdit();
                gridOpcoes.EndEdit();
                gridCFOPsBloqueados.EndEdit();
                return true;
            }
            catch (Exception error)
            {
                // Every failure ends here, including conversion and filter errors raised by the
                // framework. The form name, message, method label and stack trace are passed to
                // relata_erros on a new sql_padrao1 object, and then the message is shown in a
                // modal error box.
                Mestre.classes.sql_padrao1 relata1 = new Mestre.classes.sql_padrao1();
                relata1.relata_erros(this.Name, error.Message, "ValidandoDados()", error.StackTrace);
                MessageBox.Show(error.Message, "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // False tells the caller validation failed. Defaults written before the failing
                // check are not undone.
                return false;
            }

        }
        #endregion
    }
}
