/*
 * Chooses a routine by empresa_id and applies it to the invoice loaded in the static form
 * Ge_79_00.frmGe_79_00. Most branches walk dts3.nota_item and add up the total column of rows
 * whose cfo is in a company-specific list. They then publish that sum as the form's
 * total_produtos_manual and set entra_especificos to false. Other branches fill the form's
 * textBox_mensagem boxes with fixed texts, chosen from item ncm, codigo or cfo, the client's uf
 * and the typed masked_cfo, or compute valor_especifico1/2 from a typed percentage. The sum builds
 * up in the class field total_itens_especificos, which most branches add to without zeroing, so
 * whatever it holds on entry carries into the result.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace nota
{
    public partial class Calculos_Nota
    {

        /// <summary>
        /// Returns nothing and works only through side effects. Callers read total_produtos_manual,
        /// the message boxes, entra_especificos or valor_especifico1/2 afterwards. The item table,
        /// the client tables and the boxes must already be filled, because several branches read
        /// Rows[0] and overwrite text that is already there.
        /// </summary>
        public void especificos2(int empresa_id, int modelo_nota, DataTable corpo)
        {
            // Ids with no case fall to default. It is written in the middle of the switch but
            // still runs only when no case label matches. Labels stacked on one section, such as
            // 11997 and 19219, share its body.
            switch (empresa_id)
            {
                case 11997:
                case 19219:

                    // Two codes, kept as strings. Only membership matters, so the order of the
                    // entries has no effect.
                    List<string> especificos_11997 = new List<string>() { "5902", "6902" };

                    // Walks every item row in table order. With no rows the loop adds nothing, and
                    // the published total is whatever total_itens_especificos held on entry.
                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {

                        // cfo is compared as an exact string. A stored "5902" counts, but "5902 "
                        // with a trailing space or "05902" does not.
                        if (especificos_11997.Contains(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"].ToString()))
                        {
                            total_itens_especificos += Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                        }

                    }

                    // Replaces any earlier manual total on the form with the sum. An invoice with
                    // no listed cfo therefore gets the field's entry value.
                    Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                    //Para todos os casos deverá colocar falso para passar por essa parte da rotina
                    entra_especificos = false;

                    break;

                case 93823:

                    // Same pattern with a one-code list: only items whose cfo is exactly "5554"
                    // add to the total.
                    List<string> especificos_93823 = new List<string>() { "5554" };

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {

                        if (especificos_93823.Contains(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"].ToString()))
                        {
                            total_itens_especificos += Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                        }

                    }

                    Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                    //Para todos os casos deverá colocar falso para passar por essa parte da rotina
                    entra_especificos = false;

                    break;


                case 1364:

                    // The four codes here are the same as in case 76726. The two sections are
                    // separate copies, so editing one list does not change the other.
                    List<string> especificos_1364 = new List<string>() { "5925", "6925", "5902", "6902" };

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {

                        if (especificos_1364.Contains(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"].ToString()))
                        {
                            total_itens_especificos += Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                        }

                    }

                    Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                    //Para todos os casos deverá colocar falso para passar por essa parte da rotina
                    entra_especificos = false;

                    break;


                case 76726:

                    // Separate copy of the list used by case 1364. Keep the two in step if both
                    // companies must treat the same codes alike.
                    List<string> especificos_76726 = new List<string>() { "5925", "6925", "5902", "6902" };

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {

                        if (especificos_76726.Contains(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"].ToString()))
                        {
                            total_itens_especificos += Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                        }

                    }

                    Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                    //Para todos os casos deverá colocar falso para passar por essa parte da rotina
                    entra_especificos = false;

                    break;

                case 70246:

                    // A long list searched with List.Contains, which scans linearly for each row.
                    // Only whether a row's cfo appears in it decides inclusion.
                    List<string> especificos_70246 = new List<string>() { "5912", "2915", "1202", "3949", "6912", "5914", "2202", "5552", "1913", "6914", "5910", "1411", "2913", "1914", "6910", "5916", "1949", "2914", "3102", "6916", "2949", "5202", "3556", "5915", "1915", "6202", "7949", "6915" };

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {

                        if (especificos_70246.Contains(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"].ToString()))
                        {
                            total_itens_especificos += Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                        }
 
                    }

                    Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                    //Para todos os casos deverá colocar falso para passar por essa parte da rotina
                    entra_especificos = false;

                    break;

                case 51040:

                    List<string> especificos_51040 = new List<string>();
                    // The list is built in three steps: these 16 fixed codes first, then two
                    // generated ranges, each paired with codes 1000 higher.
                    especificos_51040.AddRange(new[] { "5150", "5200", "5450", "5500", "5605", "5606", "5666", "5900", "6150", "6200", "6450", "6500", "6605", "6606", "6666", "6900" });

                    // Adds 5552 through 5602 inclusive, which is 51 values. For each one it also
                    // adds the value plus 1000, so 6552 through 6602 are included too. An item
                    // with cfo "6570", for instance, matches through i = 5570.
                    for (int i = 5552; i <= 5602; i++)
                    {
                        especificos_51040.Add(i.ToString());
                        // int.ToString gives plain digits (5552 becomes "5552"), so the generated
                        // entries compare equal to four-digit cfo strings.
                        especificos_51040.Add((i + 1000).ToString());

                    }

                    // Same pairing for 5657 through 5665 (9 values) and 6657 through 6665. That
                    // brings the list to 16 + 102 + 18 = 136 entries.
                    for (int i = 5657; i <= 5665; i++)
                    {
                        especificos_51040.Add(i.ToString());
                        especificos_51040.Add((i + 1000).ToString());

                    }

                         
                    // Same summing loop as the other string-list branches, run over the 136-entry
                    // list.
                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {

                        if (especificos_51040.Contains(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"].ToString()))
                        {
                            total_itens_especificos += Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                
                        }

                    }

                    Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                    // Set only after total_produtos_manual is written. An exception in the loop
                    // above leaves the flag unchanged.
                    entra_especificos = false;

                    break;

                case 90998:

                    List<string> especificos_90998 = new List<string>();
                    // 24 entries. Contains tests membership only, so a code that appears more than
                    // once in the array still adds each matching row exactly once.
                    especificos_90998.AddRange(new[] {"5902", "5903", "5925", "5911", "5915", "5949", "5921", "6902", "6903", "6925", "6911",
                        "6915", "6949", "6921", "5923","5924", "6923", "6924", "5901","6901", "5924", "6924", "5124", "6124" });

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {

                        if (especificos_90998.Contains(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"].ToString()))
                        {
                            total_itens_especificos += Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                        }

                    }
                              
                    Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                    //Para todos os casos deverá colocar falso para passar por essa parte da rotina
                    entra_especificos = false;

                    break;

                case 125092:

                    List<string> especificos_125092 = new List<string>();
                    // Close to the 90998 list but without "5124" and "6124". Items with those cfo
                    // values are left out of this company's total.
                    especificos_125092.AddRange(new[] {"5902", "5903", "5925", "5911", "5915", "5949", "5921", "6902", "6903", "6925", "6911",
                        "6915", "6949", "6921", "5923","5924", "6923", "6924", "5901","6901","6924"});

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {

                        if (especificos_125092.Contains(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"].ToString()))
                        {
                            total_itens_especificos += Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                        }

                    }

                    Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                    //Para todos os casos deverá colocar falso para passar por essa parte da rotina
                    entra_especificos = false;

                    break;


                case 93041:

                    List<string> especificos_93041 = new List<string>();
                    // Built with AddRange from a one-element array. The result is the same as a
                    // single-entry initializer: only cfo "5910" counts.
                    especificos_93041.AddRange(new[] { "5910" });

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {

                        if (especificos_93041.Contains(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"].ToString()))
                        {
                            total_itens_especificos += Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                        }

                    }

                    Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                    //Para todos os casos deverá colocar falso para passar por essa parte da rotina
                    entra_especificos = false;


                    break;

                case 77343:

                    // Ten codes in both 5xxx and 6xxx form. Only exact string matches add to the
                    // total.
                    List<string> especificos_77343 = new List<string>() { "5949", "6554", "6949", "6555", "5552", "6557", "5554", "5555", "5557", "6552" };

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {

                        if (especificos_77343.Contains(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"].ToString()))
                        {
                            total_itens_especificos += Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                        }

                    }

                    Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                    //Para todos os casos deverá colocar falso para passar por essa parte da rotina
                    entra_especificos = false;

                    break;

                // Writes FCI text instead of a total. It leaves total_produtos_manual and
                // entra_especificos as they are.
                case 3405:

                    // Gets one entry per item row with a non-empty fci. Two items carrying the
                    // same code put it twice into the joined text.
                    List<string> lista_fci_produtos = new List<string>();

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {
                        // The emptiness test runs on the raw value, and only the copy added to the
                        // list is trimmed.
                        if (!string.IsNullOrEmpty(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["fci"].ToString()))
                        lista_fci_produtos.Add(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["fci"].ToString().Trim());
                    }

                    // The FCI codes are joined with ", " and cut into 80-character pieces, one
                    // message box per piece (the fourth box takes the rest). If there are no
                    // codes, the boxes are left as they were.
                    if (lista_fci_produtos.Count > 0)
                    {

                        // Example: codes "A1" and "B2" join to "A1, B2", which is 6 characters, so
                        // only message5 changes.
                        var codigoFci = string.Join(", ", lista_fci_produtos);

                        // With a joined length of 100, message5 gets "FCI: " plus the first 80
                        // characters, and message6 gets the remaining 20. At 240 characters or
                        // more the text starts in message4 so that it can reach message7, which
                        // takes everything from character 240 on.
                        if (codigoFci.Length < 80)
                        {
                            // Only message5 is written here. message4, message6 and message7 keep
                            // their previous text.
                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "FCI: " + codigoFci;
                        }
                        else
                        if (codigoFci.Length < 160)
                        {
                            // valor_Restante is the length past the first 80 characters, so
                            // Substring(80, valor_Restante) takes exactly the tail. At a length of
                            // exactly 80 it is 0, and message6 becomes an empty string.
                            var valor_Restante = codigoFci.Length - 80;
                            // The "FCI: " prefix is added on top of the 80-character slice, so
                            // this box holds 85 characters.
                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "FCI: " + codigoFci.Substring(0, 80);
                            Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = codigoFci.Substring(80, valor_Restante);
                        }
                        else
                        if (codigoFci.Length < 240)
                        {
                            // For 200 characters, valor_Restante is 40. message4 gets "FCI: " plus
                            // characters 0 to 79, message5 gets 80 to 159, and message6 the last
                            // 40.
                            var valor_Restante = codigoFci.Length - 160;
                            Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "FCI: " + codigoFci.Substring(0, 80);
                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = codigoFci.Substring(80, 80);
                            Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = codigoFci.Substring(160, valor_Restante);
                        }
                        else
                        {
                            // At 300 characters valor_Restante is 60, so message7 gets characters
                            // 240 to 299. There is no upper cap, so message7 can hold more than 80
                            // characters.
                            var valor_Restante = codigoFci.Length - 240;
                            Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "FCI: " + codigoFci.Substring(0, 80);
                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = codigoFci.Substring(80, 80);
                            Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = codigoFci.Substring(160, 80);
                            Ge_79_00.frmGe_79_00.textBox_mensagem7.Text = codigoFci.Substring(240, valor_Restante);
                        }
                    }

                    break;

                // Four ids share this body.
                case 7097:
                case 10356:
                case 12435:
                case 105052:

                    #region especifico_10356

                    // Nine codes, in both entry-style (1xxx, 2xxx) and exit-style (5xxx, 6xxx)
                    // forms.
                    List<string> especificos_10356_verdadeiro = new List<string>() { "6920", "5920", "2920", "1920", "1921", "2949", "1949", "6949", "5949" };

                    // Zeroing first makes the result depend only on this invoice's rows, not on
                    // what earlier calls left in the field. This is the only summing branch that
                    // does it.
                    total_itens_especificos = 0.00;

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {

                        if (especificos_10356_verdadeiro.Contains(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"].ToString()))
                        {
                            total_itens_especificos += Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);

                        }

                    }

                    // An invoice with none of the nine codes publishes 0. Unlike most summing
                    // branches, entra_especificos is not touched here.
                    Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                    break;

                #endregion


                default:
                    // Removing "_" and "," tests whether anything besides the mask's placeholder
                    // and separator was typed. An untouched mask skips the calculation and leaves
                    // valor_especifico1 and valor_especifico2 unchanged.
                    if (!string.IsNullOrEmpty(Ge_79_00.frmGe_79_00.masked_percentualICMS.Text.Replace("_", "").Replace(",", "").Trim()))
                    {
                        // The percentage is parsed with the current culture from the unstripped
                        // text and applied to total_mercadoria. The result is rounded to 2
                        // decimals (Math.Round rounds exact halves to even). Example: a total of
                        // 1500 and 18 percent give 270, formatted by "n2" with two decimals and
                        // the culture's group separators.
                        valor_especifico1 = Math.Round(Convert.ToDouble(total_mercadoria) * (Convert.ToDouble(Ge_79_00.frmGe_79_00.masked_percentualICMS.Text) / 100), 2).ToString("n2");
                        // Keeps the typed text as it stands and appends "% ", so "18,00" becomes
                        // "18,00% ".
                        valor_especifico2 = Ge_79_00.frmGe_79_00.masked_percentualICMS.Text + "% ";
                    }

                    break;

                // Sums listed cfo values, decides on an IPI suspension text, and adds SUFRAMA and
                // ICMS-ST texts by the client's uf. It then applies item-based texts. A later
                // write to the same box replaces an earlier one, so the order of the blocks below
                // decides what is shown.
                case 35:
                    List<string> especificos_35 = new List<string>() { "5901", "6901", "5902", "6902", "5921", "6921", "5903", "6903", "5554", "6554", "6911", "5911", "5910", "6910", "5915", "6915", "5920", "6920", "5925" };
                    // entrou records whether any item has ncm "84149039". It is set in the same
                    // loop as the sum and blocks the IPI suspension text further down.
                    bool entrou = false;

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {

                        if (especificos_35.Contains(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"].ToString()))
                        {
                            total_itens_especificos += Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                        }

                        // Exact string comparison. Once entrou is true it stays true for the rest
                        // of the loop.
                        if (Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["ncm"].ToString() == "84149039")
                        {
                            entrou = true;
                        }

                    }

                    List<string> especificos_35_2 = new List<string>() { "5124" };
                    // All three conditions must hold: the trimmed masked_cfo is "5124", the first
                    // client row's cgc_cic is one of the two listed values, and no item had the
                    // ncm above. The && short-circuits, so Rows[0] is read only when the cfo
                    // matches; if the client table is empty at that point, the index throws.
                    if (especificos_35_2.Contains(Ge_79_00.frmGe_79_00.masked_cfo.Text.Trim()) && (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["cgc_cic"].ToString() == "45361425000164" || Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["cgc_cic"].ToString() == "45361425000598") && !entrou)
                    {
                        // One sentence split across message1 to message3. message3 can be replaced
                        // further down by the SP clearing, the diferido or the 5911/6911 blocks,
                        // which would leave the text cut short.
                        Ge_79_00.frmGe_79_00.textBox_mensagem1.Text = "SAIDA COM SUSPENSAO DO IPI, NOS TERMOS DO 1°, INCISO LL, DO ART. 29 DA LEI";
                        Ge_79_00.frmGe_79_00.textBox_mensagem2.Text = "NO 10.637/2002, DO ART. 12 DA IN RFB NO 948/2009 E DO ATO DECLARATORIO";
                        Ge_79_00.frmGe_79_00.textBox_mensagem3.Text = "EXECUTIVO DRF/AQA NO 16/2017.";
                    }
                    // Published before the message logic. An exception in the Select calls below
                    // still leaves this total on the form, but it skips the entra_especificos
                    // reset at the end.
                    Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                    // Reads Rows[0] of the client address table and, only when uf is in
                    // zona_franca_manus, Rows[0] of IEcliente. The ncm block after this switch
                    // replaces this message6 text when it finds a match.
                    if (zona_franca_manus.Contains(Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString()))//se a nota for para região de manaus colocar os campos nas mensagens
                        Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = "SUFRAMA: " + Ge_79_00.frmGe_79_00.IEcliente.Rows[0]["suframa"].ToString();

                    //verifica se é filial de manus e se é o estado correspondente
                    switch (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString())
                    {
                        
                        // rowsst is declared in this first section. C# scopes it to the whole
                        // switch block, so the later sections assign it without declaring it
                        // again. Removing this section would require moving the declaration.
                        case "AL": case "AM":
                            // Needs an item with one of the ten ncm values and cfo exactly '6401'
                            // together. Only the count of returned rows is used, and none leaves
                            // message5 unchanged.
                            DataRow[] rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm in ('68109900','74111010', '74121000', '84811000', '84814000','84818029','73043920', '76082090', '84189900', '84213990') AND cfo = '6401'");
                            if (rowsst.Length != 0)
                                Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "ICMS - ST Protocolo 104/2008";

                            break;
                        case "AP": case "BA":
                            // Two checks run for AP and BA: the single-ncm test writes message5
                            // and the ten-ncm/'6401' test writes message4, so both texts can
                            // appear together.
                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm = '84189900'");
                            if (rowsst.Length != 0)
                                Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "ICMS - ST Protocolo 57/2011";
                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm in ('68109900','74111010', '74121000', '84811000', '84814000','84818029','73043920', '76082090', '84189900', '84213990') AND cfo = '6401'");
                            if (rowsst.Length != 0)
                                Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "ICMS - ST Protocolo 60/2011";

                            break;

                        case "DF":
                            // DF, ES, GO, MA, MG and MT each run only the ten-ncm/'6401' test,
                            // each writing its own text into message5.
                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm in ('68109900','74111010', '74121000', '84811000', '84814000','84818029','73043920', '76082090', '84189900', '84213990') AND cfo = '6401'");
                            if (rowsst.Length != 0)
                                Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "ICMS - ST Protocolo 25/2011";
                            break;
                        case "ES":
                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm in ('68109900','74111010', '74121000', '84811000', '84814000','84818029','73043920', '76082090', '84189900', '84213990') AND  cfo = '6401'");
                            if (rowsst.Length != 0)
                                Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "ICMS - ST Protocolo 20/2013";
                            break;
                        case "GO":
                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm in ('68109900','74111010', '74121000', '84811000', '84814000','84818029','73043920', '76082090', '84189900', '84213990') AND cfo = '6401'");
                            if (rowsst.Length != 0)
                                Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "ICMS - ST Protocolo 82/2011";
                            break;
                        case "MA":
                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm in ('68109900','74111010', '74121000', '84811000', '84814000','84818029','73043920', '76082090', '84189900', '84213990') AND cfo = '6401'");
                            if (rowsst.Length != 0)
                                Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "ICMS - ST Protocolo 93/2011";
                            break;
                        case "MG":
                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm in ('68109900','74111010', '74121000', '84811000', '84814000','84818029','73043920', '76082090', '84189900', '84213990') AND cfo = '6401'");
                            if (rowsst.Length != 0)
                                Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "ICMS - ST Protocolo 31/2009";
                            break;
                        case "MT":
                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm in ('68109900','74111010', '74121000', '84811000', '84814000','84818029','73043920', '76082090', '84189900', '84213990') AND cfo = '6401'");
                            if (rowsst.Length != 0)
                                Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "ICMS - ST Protocolo 11/2008";
                            break;
                        case "PE":
                            // Same pair of checks as AP and BA, with PE's texts in message5 and
                            // message4.
                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm = '84189900'");
                            if (rowsst.Length != 0)
                                Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "ICMS - ST Protocolo 131/2010";

                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm in ('68109900','74111010', '74121000', '84811000', '84814000','84818029','73043920', '76082090', '84189900', '84213990') AND cfo = '6401'");
                            if (rowsst.Length != 0)
                                Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "ICMS - ST Protocolo 128/2010";



                            break;
                        
                        case "PR":
                            // PR repeats the PE structure with its own two texts.
                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm = '84189900'");
                            if (rowsst.Length != 0)
                                Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "ICMS - ST Protocolo 70/2011";

                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm in ('68109900','74111010', '74121000', '84811000', '84814000','84818029','73043920', '76082090', '84189900', '84213990') AND cfo = '6401'");
                            if (rowsst.Length != 0)
                                Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "ICMS - ST Protocolo 71/2011";
                            break;
                       
                        case "RJ":
                            // The single-ncm test also excludes cfo values listed in
                            // cfops_devolucao, which are joined with commas directly into the
                            // filter. RS, SC and SE use the same form.
                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm = '84189900' and cfo not in(" + string.Join(",", cfops_devolucao) + ")");
                            if (rowsst.Length != 0)
                                Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "ICMS - ST Protocolo 136/2013";

                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm in ('68109900','74111010', '74121000', '84811000', '84814000','84818029','73043920', '76082090', '84189900', '84213990') AND cfo = '6401'");
                            if (rowsst.Length != 0)
                                Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "ICMS - ST Protocolo 32/2014";
                            break;

                        case "RS":
                            // Same structure as RJ: ncm '84189900' outside cfops_devolucao writes
                            // message5, and the ten-ncm/'6401' test writes message4.
                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm = '84189900' and cfo not in(" + string.Join(",", cfops_devolucao) + ")");
                            if (rowsst.Length != 0)
                                Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "ICMS - ST Protocolo 88/2009";

                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm in ('68109900','74111010', '74121000', '84811000', '84814000','84818029','73043920', '76082090', '84189900', '84213990') AND cfo = '6401'");
                            if (rowsst.Length != 0)
                                Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "ICMS - ST Protocolo 92/2009";
                            break;

                        case "SC":
                            // SC repeats the RJ structure with its own texts.
                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm = '84189900' and cfo not in(" + string.Join(",", cfops_devolucao) + ")");
                            if (rowsst.Length != 0){
                                Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "ICMS - ST Protocolo 106/2012";
                            }

                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm in ('68109900','74111010', '74121000', '84811000', '84814000','84818029','73043920', '76082090', '84189900', '84213990') AND cfo = '6401'");
                            if (rowsst.Length != 0)
                                Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "ICMS - ST Protocolo 116/2012";
                            break;

                        case "SE":
                            // SE repeats the RJ structure with its own texts.
                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm = '84189900' and cfo not in(" + string.Join(",", cfops_devolucao) + ")");
                            if (rowsst.Length != 0)
                                Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "ICMS - ST Protocolo 37/2012";

                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm in ('68109900','74111010', '74121000', '84811000', '84814000','84818029','73043920', '76082090', '84189900', '84213990') AND cfo = '6401'");
                            if (rowsst.Length != 0)
                                Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "ICMS - ST Protocolo 33/2012";
                            break;

                        case "SP":
                            // SP uses cfo '5401' instead of '6401' and writes message4 only.
                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm in ('68109900','74111010', '74121000', '84811000', '84814000','84818029','73043920', '76082090', '84189900', '84213990') AND cfo = '5401'");
                            //ICMS
                            if (rowsst.Length != 0){
                                Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "Art. 313 Z19";
                            }
                           

                            // An item with codigo '6082040' clears message3 to message5, including
                            // what the 5401 check or the IPI suspension text set. The item-based
                            // blocks after this switch can still fill them again.
                            rowsst = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("codigo = '6082040'");

                            //IPI
                            if (rowsst.Length != 0){
                           
                                Ge_79_00.frmGe_79_00.textBox_mensagem3.Text = "";
                                Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "";
                                Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "";
                            }
                           
                            break;
                    }

                    //SEÇÃO DE COLOCAR CFOP ESPECIFICOS NA NOTA
                    //MANUS
                    DataRow[] rows = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm in ('84622900', '84629990') AND cfo = '6101'");
                    // Either ncm together with cfo '6101' puts this text in message5, replacing
                    // any ICMS-ST text chosen by the uf switch.
                    if (rows.Length != 0)
                        Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "Produto adquirido para uso no processo industrial";

                    // With no cfo condition, any item with either ncm writes one of two message6
                    // texts, chosen by whether uf is SP. This replaces the SUFRAMA text. Without
                    // such an item, message6 is left alone.
                    rows = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("ncm in ('84622900', '84629990')");
                    //se for sp para sp redução de 7%
                    if (rows.Length != 0 && Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString() == "SP")
                        Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = "Redução de base de cálculo conforme Artigo 12, inciso II, Anexo II RICMS-SP";
                    else
                    //ao estado com redução de 7%
                    if (rows.Length != 0 && Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString() != "SP")
                        Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = "Embasamento Redução de base de cálculo conforme Artigo 12, inciso I, Anexo II RICMS-SP";

                    // Any of the six product codes sets message3, replacing the last part of the
                    // IPI suspension text or the SP clearing.
                    rows = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("codigo in ('1084.01.0', '1083.01.0','1118.01.0', '1085.01.0','1119.01.0','1120.01.0')");
                    if (rows.Length != 0)
                    {
                        Ge_79_00.frmGe_79_00.textBox_mensagem3.Text = "ICMS Diferido conforme Art. 392, Livro II RICMS-SP/00";
                    }

                    List<string> lista_cfops_perfumaria = new List<string>() { "5911", "6911" };
                    // The list is joined without quotes, giving "cfo in (5911,6911)". A match
                    // overwrites message3 and message4, so it wins over the diferido text just
                    // above.
                    DataRow[] dtOpEspecificas = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("cfo in (" + string.Join(",", lista_cfops_perfumaria) + ")");
                    if (dtOpEspecificas.Length != 0)
                    {
                        Ge_79_00.frmGe_79_00.textBox_mensagem3.Text = "ICMS isento conforme Parágrafo Único do Artigo 3º, Anexo I do RICMS-SP/00.";
                        Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "IPI isento conforme Inciso III do Artigo 54, RIPI/10.";
                    }

                    rows = Ge_79_00.frmGe_79_00.dts3.nota_item.Select("cfo = '6109'");
                    // Needs uf AM and an item with cfo '6109'. It is the last write to message5 in
                    // this branch, so it replaces every earlier message5 choice.
                    if (Ge_79_00.frmGe_79_00.ClienteEnderecotelefone.Rows[0]["uf"].ToString() == "AM" && rows.Length != 0)
                    {
                        Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = " Desconto de ICMS de 7% conforme inciso IV do Art. 84,  Anexo I do  RICMS-SP/00";
                    }

                    //Para todos os casos deverá colocar falso para passar por essa parte da rotina
                    entra_especificos = false;

                    break;

                case 24590:

                    // Eighteen codes in both 5xxx and 6xxx form, summed with the same
                    // string-matching loop.
                    List<string> lista_cfops_filiais = new List<string>() { "5201", "5202", "5553", "5556", "5901", "5910", "5914", "5915", "5949", "6201", "6202", "6553", "6556", "6907", "6910", "6914", "6915", "6949" };

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {

                        if (lista_cfops_filiais.Contains(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"].ToString()))
                        {
                            total_itens_especificos += Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                        }

                    }

                    Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                    //Para todos os casos deverá colocar falso para passar por essa parte da rotina
                    entra_especificos = false;

                    break;

                case 3465:
                case 14376:

                    // The raw, untrimmed masked_cfo picks the message5 text, plus message6 for
                    // "5903" and "5921". Any other value leaves both boxes as they were.
                    switch (Ge_79_00.frmGe_79_00.masked_cfo.Text)
                    {
                        case "5902":
                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "ICMS SUSPENSO CONF. ART. 402, DO DECR. 45490/00. IPI SUSPENSO CONF. ART. 403 DO DECR. 45490/00.";
                            break;
                        case "5124":
                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "MAO DE  OBRA E ICMS DIFERIDO SOBRE OS MATERIAIS APLICADOS CONF. ART. 403 DO DECR. 45490/00.";
                            break;
                        case "5903":
                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "M.O. ICMS DIFERIDO CONF. ART. 403 DO RICMS/SP ICMS SUSPENSO CONF. ART. 402";
                            Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = "DO RICMS SP IPI SUSP. CONF. ART. 42 INCISO VII DO RIPI/02";
                            break;
                        case "5921":
                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "ICMS ISENTO CONFORME ART. 82 DO ANEXO I, DO RICMS/SP E INOCORRENCIA";
                            Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = "FATO GERADOR DE IPI, CONF. ART. 37, INCISO II, DO RIPI/02.";
                            break;
                    }

                    //a textbox mensagem3 e utilizada pela rotina de alerta de rodape pedido 

                    Ge_79_00.frmGe_79_00.textBox_mensagem3.Text = financeiro.Ge_23_23.ge_23_00.txtRodapePedido.Text.Trim();

                    //pega referencia de nf
                    if (!Ge_79_00.frmGe_79_00.ckNaoNfeRef.Checked)
                    {
                        // Collects distinct purchase-note numbers from dtNfRefPesqProd in the
                        // order first seen.
                        List<string> lista_notas = new List<string>();

                        // With an empty reference table, message3 keeps the footer text copied
                        // from txtRodapePedido.
                        if (financeiro.Ge_23_23.ge_23_00.dtNfRefPesqProd.Rows.Count > 0)
                        {
                            for (int i = 0; i < financeiro.Ge_23_23.ge_23_00.dtNfRefPesqProd.Rows.Count; i++)
                            {
                                // Rows with quantidade 0 or less are skipped. Convert.ToDecimal
                                // throws on DBNull or non-numeric values.
                                if (Convert.ToDecimal(financeiro.Ge_23_23.ge_23_00.dtNfRefPesqProd.Rows[i]["quantidade"]) > 0)
                                {
                                    // Example: rows (nota 100, qty 2), (100, 1) and (200, 0) leave
                                    // lista_notas as ["100"].
                                    if (!lista_notas.Contains(financeiro.Ge_23_23.ge_23_00.dtNfRefPesqProd.Rows[i]["nota"].ToString()))
                                        lista_notas.Add(financeiro.Ge_23_23.ge_23_00.dtNfRefPesqProd.Rows[i]["nota"].ToString());
                                }
                            }

                            string ops_ind = "";

                            // ops_ind stays empty when there are no OPs. If ops_industrializacao
                            // holds 7 and 9, it becomes " OPs: (7,9)".
                            if (Ge_79_00.frmGe_79_00.ops_industrializacao.Count > 0)
                            {
                                ops_ind = " OPs: (" + string.Join<int>(",", Ge_79_00.frmGe_79_00.ops_industrializacao) + ")";
                            }

                            // Only a non-empty list replaces the footer text. With the example
                            // values it gives "REFERENTE ÀS NOTAS DE COMPRA(100) OPs: (7,9)". If
                            // every row has zero quantity, the OPs are not shown.
                            if (lista_notas.Count > 0)
                                Ge_79_00.frmGe_79_00.textBox_mensagem3.Text = "REFERENTE ÀS NOTAS DE COMPRA(" + string.Join(",", lista_notas) + ")" + ops_ind;


                        }
                    }

                    // After the messages, the usual sum runs over items with cfo "5902" or "5903".
                    List<string> cfos_especificos = new List<string>() { "5902", "5903" };

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {

                        if (cfos_especificos.Contains(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"].ToString()))
                        {
                            total_itens_especificos += Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                        }

                    }

                    Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                    //Para todos os casos deverá colocar falso para passar por essa parte da rotina
                    entra_especificos = false;

                    break;

                case 132303:


                    // Eight codes. Only exact string matches add to the total.
                    List<string> especificos_132303 = new List<string>() { "5910", "6910", "5916", "6916", "5949", "6949", "5915", "6915" };

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {

                        if (especificos_132303.Contains(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"].ToString()))
                        {
                            total_itens_especificos += Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                        }

                    }

                    Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                    //Para todos os casos deverá colocar falso para passar por essa parte da rotina
                    entra_especificos = false;

                    break;




                case 38300:

                    // Six codes, summed with the same string-matching loop.
                    List<string> especificos_38300 = new List<string>() { "5202", "5411", "5949", "6202", "6411", "6949" };

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {

                        if (especificos_38300.Contains(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"].ToString()))
                        {
                            total_itens_especificos += Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                        }

                    }

                    Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                    //Para todos os casos deverá colocar falso para passar por essa parte da rotina
                    entra_especificos = false;

                    break;

                // Case 21 has an empty section and so shares case 60's body, which C# allows only
                // for empty sections.
                case 21:

                case 60:
                    // Holds ints, so matching here is numeric rather than by string.
                    List<int> lista_cfo_producao = new List<int>() { 5205, 3206, 2306, 3354, 1251, 1117, 2122, 6553, 6410, 5209, 6205, 1207, 1302, 1356, 2251, 2117, 1116, 7553, 5210, 6209, 7205, 2207, 2302, 2356, 3251, 1113, 2116, 5556, 6210, 5208, 5206, 3207, 1351, 3356, 1253, 5601, 6408, 5915, 5924, 1415, 6206, 1301, 2351, 1352, 2253, 5153, 5155, 6915, 6924, 2415, 7206, 2301, 3351, 2352, 1256, 6153, 6155, 5912, 5901, 5906, 5207, 3301, 1353, 3352, 2256, 1153, 5602, 6912, 6901, 6906, 6207, 1303, 2353, 1551, 1252, 2153, 1152, 5903, 5907, 6152, 7207, 2303, 3353, 2551, 2252, 5557, 2152, 6903, 6907, 5409, 1205, 1305, 1355, 3551, 1255, 6557, 1409, 5925, 1907, 6409, 2205, 2305, 2355, 1406, 2255, 1557, 2409, 6925, 2907, 5156, 3205, 1304, 3355, 2406, 1254, 6208, 2411, 2919, 2501, 2503, 1206, 2304, 1354, 1257, 2254, 1918, 1204, 1911, 1923, 1924, 2206, 1306, 2354, 2257, 1556, 2918, 2204, 2911, 2923, 2924, 1602, 5914, 5904, 5916, 1902, 1208, 1201, 1555, 1917, 1901, 5911, 6914, 6904, 6916, 2902, 2208, 2201, 2555, 2917, 2901, 6911, 5923, 1603, 5913, 5902, 5921, 3201, 1908, 1905, 7501, 5451, 6923, 2603, 6913, 6902, 6921, 1410, 2908, 2905, 1604, 5554, 5414, 5603, 1916, 1414, 1553, 2410, 1910, 1903, 5927, 6554, 6414, 6603, 2916, 2414, 2553, 3211, 2910, 2903, 5928, 5908, 5501, 1451, 1913, 1904, 3553, 1203, 1915, 1920, 7930, 6908, 6501, 1554, 2913, 2904, 1202, 2203, 2915, 2920, 3930, 2556, 2113, 3127, 6556, 7210, 2202, 5919, 1912, 1504, 1926, 3556, 1121, 1120, 7556, 7211, 3202, 6919, 2912, 2504, 5926, 1118, 2121, 2120, 5202, 1209, 1411, 1919, 1501, 1503, 1922, 2118, 1101, 1126, 6202, 2209, 1906, 1552, 6156, 5502, 5910, 1407, 2101, 2126, 7202, 6413, 2906, 2552, 5151, 6502, 6910, 2407, 3101, 3126, 5411, 5413, 1925, 5552, 6151, 5917, 5905, 1102, 1111, 5555, 6411, 3503, 2925, 6552, 5408, 6917, 6905, 2102, 2111, 6555, 5201, 5503, 1408, 5415, 5920, 2554, 1914, 3102, 1401, 5412, 6201, 6503, 2408, 6415, 6920, 5909, 2914, 1403, 2401, 6412, 7201, 5918, 2922, 1154, 1921, 2557, 1909, 2403, 1122, 5553, 5410, 6918, 5922, 2154, 2921, 5152, 2909, 5931, 1949, 5949, 1601, 1151, 6922, 6929, 3949, 7949, 1452, 6931, 2949, 6949, 6909, 2151, 5929 };


                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {

                        // Convert.ToInt32 parses cfo with the default integer style. Surrounding
                        // spaces and leading zeros are accepted, unlike in the string-list
                        // branches. Non-numeric text throws FormatException and DBNull throws
                        // InvalidCastException, ending the method before the total is published.
                        if (lista_cfo_producao.Contains(Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"])))
                        {
                            total_itens_especificos += Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                        }

                    }

                    Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                    //Para todos os casos deverá colocar falso para passar por essa parte da rotina
                    entra_especificos = false;

                    break;

                case 94:

                    // Six codes matched numerically, so the same parsing rules apply to cfo.
                    List<int> lista_cfo_94 = new List<int>() { 5949, 6949, 5916, 6916, 5915, 6915 };


                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {

                        if (lista_cfo_94.Contains(Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"])))
                        {
                            total_itens_especificos += Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                        }

                    }

                    Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                    //Para todos os casos deverá colocar falso para passar por essa parte da rotina
                    entra_especificos = false;

                    break;

                case 145567:

                    // Five codes matched numerically. "6916" is absent here although "5916" is
                    // present.
                    List<int> lista_cfo_145567 = new List<int>() { 5915, 5916, 5949, 6915, 6949 };

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {

                        if (lista_cfo_145567.Contains(Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"])))
                        {
                            total_itens_especificos += Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                        }

                    }

                    Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                    //Para todos os casos deverá colocar falso para passar por essa parte da rotina
                    entra_especificos = false;

                    break;
                case 125396:


                    // A single code, matched numerically.
                    List<int> lista_cfo_125396 = new List<int>() { 5901};

                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {

                        if (lista_cfo_125396.Contains(Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"])))
                        {
                            total_itens_especificos += Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                        }

                    }

                    Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                    //Para todos os casos deverá colocar falso para passar por essa parte da rotina
                    entra_especificos = false;

                    break;

                case 42991:

                    // Twenty-five codes matched numerically, including "7949".
                    List<int> lista_cfo_42991 = new List<int>() { 5914, 6914, 5915, 6915, 5901, 6901, 5916, 6916, 5902, 6902, 5917, 6917, 5910, 6910, 5918, 6918, 5912, 6912, 5923, 6923, 5913, 6913, 5949, 6949, 7949 };



                    for (int i = 0; i < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; i++)
                    {

                        if (lista_cfo_42991.Contains(Convert.ToInt32(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["cfo"])))
                        {
                            total_itens_especificos += Convert.ToDouble(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[i]["total"]);
                        }

                    }

                    Ge_79_00.frmGe_79_00.total_produtos_manual = total_itens_especificos;

                    //Para todos os casos deverá colocar falso para passar por essa parte da rotina
                    entra_especificos = false;

                    // Every section ends in break, because C# does not let control fall out of a
                    // non-empty section.
                    break;
            }


        }






    }

}
