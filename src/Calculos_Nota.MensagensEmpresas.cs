/*
 * Fills the note-issuing forms with company-specific additional messages, duplicate numbers and
 * totals, picking one branch by the numeric company id passed to especificos. Most branches first
 * read the caixa flag from the first row of the shared pedido table and, together with the
 * Ge_79_00 form's nota_emitida flag, either skip their work or take a lighter path when both are
 * true. Results are written straight into the static form instances: Ge_79_00 gets message text
 * boxes and client name, while Ge_76_00 gets message boxes, duplicate numbers, adicional fields
 * and totals. Some branches instead set class fields shared across the partial class, such as
 * valor_especifico1, valor_especifico2, total_servico, total_itens_especificos and
 * entra_especificos. The corpo item table supplies per-line status, code, CFOP and totals, and a
 * few branches also query the database through comandos_sql.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Mestre.classes;

namespace nota
{
    public partial class Calculos_Nota
    {
        /// <summary>
        /// Runs exactly one case chosen by empresa_id and returns nothing; every effect is a write
        /// to a form or a class field. modelo_nota is compared with 1 and 9 in the branches that
        /// care, and corpo is read row by row for status, codigo, cfo, estoque_id and total. Any id
        /// without its own case falls to the default branch, which only computes valor_especifico1
        /// and valor_especifico2 from total_mercadoria.
        /// </summary>
        public void especificos(
      int empresa_id, // indentificar empresa em codigo
      int modelo_nota,  //identificar se a consulta é para NFe ou Danfe

      DataTable corpo  // é usado para os calculos de totais
      )
        {
            // Each case ends in break, so no company's rules mix with another's. Branches that
            // test the caixa flag need pedido to hold at least one row and that column to hold a
            // boolean, or the index or cast throws.
            switch (empresa_id)
            {

                // Acts only when modelo_nota is 9. The substitution messages are written unless
                // the order is a caixa order whose note is already emitted.
                case 496:
                    if (modelo_nota == 9)
                    {
                          // && short-circuits, so nota_emitida is read only when caixa is true;
                          // when both are true the empty branch leaves the message boxes as they
                          // are.
                          if ((bool)

                 financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"] && Ge_79_00.frmGe_79_00.nota_emitida)
                        {

                        }
                        else
                        {
                            // Only CFOP 6401 gets the GNRE line in mensagem1; for any other CFOP
                            // mensagem1 keeps its earlier text while mensagem2 to mensagem6 are
                            // still overwritten.
                            if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "6401")
                                Ge_79_00.frmGe_79_00.textBox_mensagem1.Text = "ICMS DE SUBSTITUIÇÃO PAGO ATRAVÉS DE GNRE";
                            Ge_79_00.frmGe_79_00.textBox_mensagem2.Text = "ICMS PAGO POR SUBSTITUIÇÃO TRIBUTÁRIA CONFORME ARTIGO 312 RICMS.";
                            Ge_79_00.frmGe_79_00.textBox_mensagem3.Text = "O DESTINATÁRIO DEVERÁ COM RELAÇÃO ÁS OPERAÇÕES COM MERCADORIA OU";
                            Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "PRESTAÇÃO DE SERVIÇOS RECEBIDAS COM IMPOSTO RETIDO, ESCRITURAR O";
                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "DOCUMENTO FISCAL NOS TERMOS DO ARTIGO 278 DO RICMS.";
                            Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = "ICMS RETIDO NOS TERMOS DO ARTIGO 312 RICMS/SP.";

                        }
                    }
                    break;

                // Both outer branches set nome_cliente to the basic-basket text for CFOP 5949 with
                // the given client document. Only the non-caixa path goes on to choose tax
                // messages by CFOP.
                case 991:

                    if ((bool)

                 financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"] && Ge_79_00.frmGe_79_00.nota_emitida)
                    {
                        // The single & evaluates both string comparisons every time; for two plain
                        // comparisons the result is the same as with &&.
                        if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5949" & Ge_79_00.frmGe_79_00.cnpj_cpf_cliente == "00000000000101")
                            Ge_79_00.frmGe_79_00.nome_cliente = "CESTA BASICA: EMITIDA NOS TERMOS DO ART.456 RICMS";


                    }
                    else
                    {
                        if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5949" & Ge_79_00.frmGe_79_00.cnpj_cpf_cliente == "00000000000101")
                        {
                            Ge_79_00.frmGe_79_00.nome_cliente = "CESTA BASICA: EMITIDA NOS TERMOS DO ART.456 RICMS";
                            

                        }
                        else
                        {

                            // The CFOP checks form an if/else chain, so only the first match
                            // writes: 1352 or 2352 fills mensagem1 only, 6101 and 5101 fill
                            // mensagem1 and mensagem2. Any other CFOP writes nothing here.
                            if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "1352" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "2352")

                                Ge_79_00.frmGe_79_00.textBox_mensagem1.Text = "SUBSTITUICAO TRIBUTARIA ARTIGO 317-A DO RICMS";
                            else
                            {
                                if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "6101") // 6101
                                {
                                    Ge_79_00.frmGe_79_00.textBox_mensagem1.Text = "Base de cálculo reduzida em 60% conforme convênio do ICMS 100/97 prorrogado".ToUpper();
                                    Ge_79_00.frmGe_79_00.textBox_mensagem2.Text = "para 30/04/2020 conforme convenio 28/19 de 09/04/2019".ToUpper();


                                }
                                else
                                {
                                    if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5101")
                                    {
                                        Ge_79_00.frmGe_79_00.textBox_mensagem1.Text = "Isento do ICMS decreto 45.490 de 30/11/2000 Livro VI Anexo I, artigo 41".ToUpper();
                                        Ge_79_00.frmGe_79_00.textBox_mensagem2.Text = "Inciso VIII, convênio 100/97 prorrogado para 30/04/2020 conforme convenio 28/19 de 09/04/2019";
                                    }
                                }
                            }
                        }
                    }

                    // Clears the shared entra_especificos flag after this company's messages are
                    // set; among the cases here only 991 and 1385 touch it.
                    entra_especificos = false;
                    break;

                // Same shape as 991 but with a different client document and message texts. Its
                // chain ends in an else, so every non-basket, non-caixa note gets at least the two
                // exemption lines.
                case 1385:

                    if ((bool)

    financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"] && Ge_79_00.frmGe_79_00.nota_emitida) //PDV
                    {
                        if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5949" & Ge_79_00.frmGe_79_00.cnpj_cpf_cliente == "00000000000202")
                            Ge_79_00.frmGe_79_00.nome_cliente = "CESTA BASICA: EMITIDA NOS TERMOS DO ART.456 RICMS";
                    }
                    else
                    {
                        if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5949" & Ge_79_00.frmGe_79_00.cnpj_cpf_cliente == "00000000000202")
                        {
                            Ge_79_00.frmGe_79_00.nome_cliente = "CESTA BASICA: EMITIDA NOS TERMOS DO ART.456 RICMS";

                        }
                        else
                        {

                            // Unlike 991, only 1352 is matched here (not 2352), and this CFOP
                            // fills three lines, mensagem1 to mensagem3.
                            if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "1352")
                            {
                                Ge_79_00.frmGe_79_00.textBox_mensagem1.Text = "SUBSTITUICAO TRIBUTARIA ARTIGO 317-A DO RICMS.";
                                Ge_79_00.frmGe_79_00.textBox_mensagem2.Text = "ISENTO DO ICMS DECRETO 45.490 DE 30/11/2000, LIVRO VI ANEXO I ARTIGO 41";
                                Ge_79_00.frmGe_79_00.textBox_mensagem3.Text = "INCISO VIII ATUALIZADO DECRETO 54.506 E PRORROGADO ATE 31/12/2009.";


                            }
                            else
                            {
                                if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "6101") // 6101
                                {
                                    Ge_79_00.frmGe_79_00.textBox_mensagem1.Text = "BASE DE CALCULO DO ICMS REDUZIDA EM 60% CONVENIO 100/97";
                                    Ge_79_00.frmGe_79_00.textBox_mensagem2.Text = "PRORROGADO PARA 31/05/2015 CONV 191/2013 DOU 18/12/2013";


                                }
                                else
                                {
                                    if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5101")
                                    {
                                        Ge_79_00.frmGe_79_00.textBox_mensagem1.Text = "ISENTO DO ICMS - DECRETO 45.490 DE 30/11/2000 LIVRO VI ANEXO I ARTIGO 41";
                                        Ge_79_00.frmGe_79_00.textBox_mensagem2.Text = "INCISO VIII - CONVENIO 100/97 PRORROGADO PARA 31/05/2015 CONV 191/2013";


                                    }
                                    else
                                    {
                                        // Fallback for any CFOP other than 1352, 6101 and 5101 on
                                        // this company.
                                        Ge_79_00.frmGe_79_00.textBox_mensagem1.Text = "ISENTO DO ICMS DECRETO 45.490 DE 30/11/2000, LIVRO VI ANEXO I ARTIGO 41";
                                        Ge_79_00.frmGe_79_00.textBox_mensagem2.Text = "INCISO VIII ATUALIZADO DECRETO 54.506 E PRORROGADO ATE 31/12/2009.";

                                    }
                                }
                            }
                        }
                    }
                    entra_especificos = false;
                    break;

                // Writes the Simples Nacional notice into mensagem1 and mensagem2 only when the
                // ICMS-calculation checkbox is unchecked and the note is not an emitted caixa
                // note; otherwise those boxes are left alone.
                case 30:

                    if ((bool)

 financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"] && Ge_79_00.frmGe_79_00.nota_emitida)
                    {
                    }
                    else
                    {
                        if (!Ge_79_00.frmGe_79_00.checkBox_calculaIcms.Checked)
                        {
                            Ge_79_00.frmGe_79_00.textBox_mensagem1.Text = "DOCUMENTO EMITIDO POR ME OU EPP OPTANTE PELO SIMPLES NACIONAL";
                            Ge_79_00.frmGe_79_00.textBox_mensagem2.Text = "NÃO GERA DIREITO DE CRÉDITO FISCAL DE ICMS E DE ISS";
                        }
                    }
                    break;

                // On the non-caixa path, walks corpo and sets the local achei_tinta flag when an
                // active row carries the given product code.
                case 1708:


                    if ((bool)

   financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"] && Ge_79_00.frmGe_79_00.nota_emitida)
                    {
                    }
                    else
                    {

                        bool achei_tinta = false;
                        int cont4 = 0;
                        for (cont4 = 0; cont4 < corpo.Rows.Count; cont4++)
                        {

                            // The status cast needs a boolean in every row; rows with status false
                            // are skipped, so only active items are compared.
                            if ((bool)corpo.Rows[cont4]["status"])
                            {

                                if (corpo.Rows[cont4]["codigo"].ToString() == "572.000.G01")
                                    achei_tinta = true;

                            }
                        }

                    }
                    break;

                // Acts only when modelo_nota is 1. It builds duplicate numbers, a delivery or
                // billing address for msg_CFO, per-item fiscal classification messages and up to
                // four CFOP message slices.
                case 3424:

                    if (modelo_nota == 1)
                    {
                        // Each duplicate number is the note number left-padded with zeros to six
                        // digits plus a slash and an index; for note 123 this gives 000123/1
                        // through 000123/6. PadLeft never truncates, so a seven-digit note number
                        // stays seven digits.
                        Ge_76_00.frmGe_76_00.numero_duplicata_A = Ge_76_00.frmGe_76_00.numero_nota.ToString().PadLeft(6, '0') + "/1";
                        Ge_76_00.frmGe_76_00.numero_duplicata_B = Ge_76_00.frmGe_76_00.numero_nota.ToString().PadLeft(6, '0') + "/2";
                        Ge_76_00.frmGe_76_00.numero_duplicata_C = Ge_76_00.frmGe_76_00.numero_nota.ToString().PadLeft(6, '0') + "/3";
                        Ge_76_00.frmGe_76_00.numero_duplicata_D = Ge_76_00.frmGe_76_00.numero_nota.ToString().PadLeft(6, '0') + "/4";
                        Ge_76_00.frmGe_76_00.numero_duplicata_E = Ge_76_00.frmGe_76_00.numero_nota.ToString().PadLeft(6, '0') + "/5";
                        Ge_76_00.frmGe_76_00.numero_duplicata_F = Ge_76_00.frmGe_76_00.numero_nota.ToString().PadLeft(6, '0') + "/6";

                        string endereco_entrega = string.Empty;

                        // Clearing first matters because Merge adds to whatever rows the table
                        // already holds; without it rows from an earlier note could be read as
                        // this client's address.
                        Ge_76_00.frmGe_76_00.dts2.diversos_enderecos.Clear();
                        // Looks up the order client's addresses of tipo_endereco 2, joined to
                        // cities by city name and to states by trimmed UF, bringing
                        // codigo_municipio along. An address whose city or state doesn't match
                        // those tables is not returned.
                        Ge_76_00.frmGe_76_00.dts2.diversos_enderecos.Merge(sql_.RetornaDataSet("SELECT d.*, c.codigo_municipio FROM diversos_enderecos d, cidades c, estados e WHERE d.empresa_id= " + Convert.ToInt32(financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["cliente_id"]) + " AND  d.tipo_endereco = 2 AND d.cidade = c.nome_cidade and trim(d.estado) = trim(e.uf) and c.estado_id = e.record_id").Tables[0]);
                        if (Ge_76_00.frmGe_76_00.dts2.diversos_enderecos.Rows.Count > 0)
                        {

                            // Only the first returned address is used, its parts joined with
                            // commas in the order street, number, district, city, state, postal
                            // code.
                            endereco_entrega =
                                Ge_76_00.frmGe_76_00.dts2.diversos_enderecos.Rows[0]["endereco"].ToString() + "," +
                                Ge_76_00.frmGe_76_00.dts2.diversos_enderecos.Rows[0]["numero_imovel"].ToString() + " , " +
                                Ge_76_00.frmGe_76_00.dts2.diversos_enderecos.Rows[0]["bairro"].ToString() + " , " +
                                Ge_76_00.frmGe_76_00.dts2.diversos_enderecos.Rows[0]["cidade"].ToString() + " , " +
                                Ge_76_00.frmGe_76_00.dts2.diversos_enderecos.Rows[0]["estado"].ToString() + " , " +
                                Ge_76_00.frmGe_76_00.dts2.diversos_enderecos.Rows[0]["cep"].ToString();

                            // msg_CFO holds at most 126 characters; a 140-character address keeps
                            // its first 126 and drops the rest.
                            Ge_76_00.frmGe_76_00.msg_CFO = endereco_entrega.Length > 126 ? endereco_entrega.Substring(0, 126) : endereco_entrega;

                        }
                        else
                        {
                            // Se nao achar endereco de entrega, procurar por cobranca

                            Ge_76_00.frmGe_76_00.dts2.diversos_enderecos.Clear();
                            // Same query with tipo_endereco 1, tried only when no tipo 2 address
                            // was found.
                            Ge_76_00.frmGe_76_00.dts2.diversos_enderecos.Merge(sql_.RetornaDataSet("SELECT d.*, c.codigo_municipio FROM diversos_enderecos d, cidades c, estados e WHERE d.empresa_id= " + Convert.ToInt32(financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["cliente_id"]) + " AND  d.tipo_endereco = 1 AND d.cidade = c.nome_cidade and trim(d.estado) = trim(e.uf) and c.estado_id = e.record_id").Tables[0]);
                            // If this query also returns nothing, endereco_entrega stays empty and
                            // msg_CFO is set to an empty string below.
                            if (Ge_76_00.frmGe_76_00.dts2.diversos_enderecos.Rows.Count > 0)
                            endereco_entrega = Ge_76_00.frmGe_76_00.dts2.diversos_enderecos.Rows[0]["endereco"].ToString() + "," +
                                              Ge_76_00.frmGe_76_00.dts2.diversos_enderecos.Rows[0]["numero_imovel"].ToString() + " , " +
                                              Ge_76_00.frmGe_76_00.dts2.diversos_enderecos.Rows[0]["bairro"].ToString() + " , " +
                                              Ge_76_00.frmGe_76_00.dts2.diversos_enderecos.Rows[0]["cidade"].ToString() + " , " +
                                              Ge_76_00.frmGe_76_00.dts2.diversos_enderecos.Rows[0]["estado"].ToString() + " , " +
                                              Ge_76_00.frmGe_76_00.dts2.diversos_enderecos.Rows[0]["cep"].ToString();

                            Ge_76_00.frmGe_76_00.msg_CFO = endereco_entrega.Length > 126 ? endereco_entrega.Substring(0, 126) : endereco_entrega;

                        }


                        // Item classification messages are written only when cabeca is false and
                        // the order is not a caixa order. With the single & the caixa cast runs
                        // even when cabeca is true.
                        if (!cabeca & !(bool)

    financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"])
                        {
                            // For each active row the stock binding source is moved to the record
                            // whose record_id equals the row's estoque_id, so Current reads that
                            // product's cf and cf_codigo.
                            for (var cont = 0; cont < corpo.Rows.Count; cont++)
                            {
                                if ((bool)corpo.Rows[cont]["status"])
                                {
                                    Ge_76_00.frmGe_76_00.estoqueBindingSource.Position = Ge_76_00.frmGe_76_00.estoqueBindingSource.Find("record_id", Convert.ToInt32(corpo.Rows[cont]["estoque_id"]));

                                    // The cf letter picks the target box: A to F map to mensagem1
                                    // to mensagem6 and receive cf_codigo. A later item with the
                                    // same letter overwrites an earlier one, and any other letter
                                    // writes nothing.
                                    if (((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf"].ToString() == "A")
                                        Ge_76_00.frmGe_76_00.textBox_mensagem1.Text = ((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf_codigo"].ToString();
                                    else
                                    {
                                        if (((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf"].ToString() == "B")
                                            Ge_76_00.frmGe_76_00.textBox_mensagem2.Text = ((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf_codigo"].ToString();

                                        else
                                        {
                                            if (((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf"].ToString() == "C")
                                                Ge_76_00.frmGe_76_00.textBox_mensagem3.Text = ((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf_codigo"].ToString();

                                            else
                                            {
                                                if (((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf"].ToString() == "D")
                                                    Ge_76_00.frmGe_76_00.textBox_mensagem4.Text = ((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf_codigo"].ToString();

                                                else
                                                {
                                                    if (((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf"].ToString() == "E")
                                                        Ge_76_00.frmGe_76_00.textBox_mensagem5.Text = ((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf_codigo"].ToString();

                                                    else
                                                    {
                                                        if (((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf"].ToString() == "F")
                                                            Ge_76_00.frmGe_76_00.textBox_mensagem6.Text = ((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf_codigo"].ToString();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // MENSAGEM CFo

                        if (Ge_76_00.frmGe_76_00.MensagensCFOP.Rows.Count > 0)
                        {
                            // adicional1 takes the first 126 characters of the first CFOP message
                            // description, or all of it if shorter.
                            Ge_76_00.frmGe_76_00.adicional1 = Ge_76_00.frmGe_76_00.MensagensCFOP.Rows[0]["descricao"].ToString().Length > 126 ? Ge_76_00.frmGe_76_00.MensagensCFOP.Rows[0]["descricao"].ToString().Substring(0, 126) : Ge_76_00.frmGe_76_00.MensagensCFOP.Rows[0]["descricao"].ToString();

                            // Longer descriptions are sliced into 126-character parts. For a
                            // 300-character text adicional2 gets characters 126 to 251, adicional3
                            // the last 48, and adicional4 is not touched. Anything past character
                            // 504 is dropped.
                            if (Ge_76_00.frmGe_76_00.MensagensCFOP.Rows[0]["descricao"].ToString().Length > 126)
                            {
                                // The > 252 test picks a fixed 126-character slice; at exactly 252
                                // characters Substring(126) also yields 126, so both ways agree.
                                Ge_76_00.frmGe_76_00.adicional2 = Ge_76_00.frmGe_76_00.MensagensCFOP.Rows[0]["descricao"].ToString().Length > 252 ? Ge_76_00.frmGe_76_00.MensagensCFOP.Rows[0]["descricao"].ToString().Substring(126, 126) : Ge_76_00.frmGe_76_00.MensagensCFOP.Rows[0]["descricao"].ToString().Substring(126);

                                if (Ge_76_00.frmGe_76_00.MensagensCFOP.Rows[0]["descricao"].ToString().Length > 252)
                                {
                                    Ge_76_00.frmGe_76_00.adicional3 = Ge_76_00.frmGe_76_00.MensagensCFOP.Rows[0]["descricao"].ToString().Length > 378 ? Ge_76_00.frmGe_76_00.MensagensCFOP.Rows[0]["descricao"].ToString().Substring(252, 126) : Ge_76_00.frmGe_76_00.MensagensCFOP.Rows[0]["descricao"].ToString().Substring(252);


                                }

                                // This check sits beside the > 252 one rather than inside it, but
                                // it can only pass when that one did too.
                                if (Ge_76_00.frmGe_76_00.MensagensCFOP.Rows[0]["descricao"].ToString().Length > 378)
                                {
                                    Ge_76_00.frmGe_76_00.adicional4 = Ge_76_00.frmGe_76_00.MensagensCFOP.Rows[0]["descricao"].ToString().Length > 504 ? Ge_76_00.frmGe_76_00.MensagensCFOP.Rows[0]["descricao"].ToString().Substring(378, 126) : Ge_76_00.frmGe_76_00.MensagensCFOP.Rows[0]["descricao"].ToString().Substring(378);


                                }
                            }

                        }
                        else
                        {
                            // With no CFOP message row all four adicional fields are blanked. When
                            // a message exists but is short, the higher fields keep their previous
                            // values.
                            Ge_76_00.frmGe_76_00.adicional1 = "";
                            Ge_76_00.frmGe_76_00.adicional2 = "";
                            Ge_76_00.frmGe_76_00.adicional3 = "";
                            Ge_76_00.frmGe_76_00.adicional4 = "";


                        }

                    }
                    break;

                // Reads this company's type 7 message for the current order number and places the
                // part after the first '|' into mensagem3, then for modelo_nota 1 lists the
                // installments.
                case 412:

                    // A fresh comandos_sql instance is created here, whereas case 3424 queries
                    // through the sql_ field.
                    comandos_sql sql = new comandos_sql();
                    DataTable mensagem = sql.RetornaDataSet("SELECT descricao FROM mensagens WHERE empresa_id = " + empresa_id.ToString() + " and numero = " + financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["pedido"].ToString() + " and tipo = '7'").Tables[0];

                    if (mensagem.Rows.Count > 0)
                    {

                        // For a description "abc|note text|x" the split gives vetor[1] = "note
                        // text". A description without '|' yields one element and is ignored.
                        string[] vetor = mensagem.Rows[0]["descricao"].ToString().Split('|');
                        if (vetor.Length > 1)
                        {
                            // A second part containing '^' is skipped. For modelo_nota 1 it always
                            // overwrites Ge_76_00's mensagem3, even when blank. Otherwise it
                            // writes to Ge_79_00's mensagem3 only when the trimmed text is
                            // non-empty.
                            if (!vetor[1].Contains("^"))
                            {
                                if (modelo_nota == 1)
                                    Ge_76_00.frmGe_76_00.textBox_mensagem3.Text = vetor[1].Trim();
                                else
                                {
                                    if (!string.IsNullOrEmpty(vetor[1].Trim()))
                                        Ge_79_00.frmGe_79_00.textBox_mensagem3.Text = vetor[1].Trim();
                                }
                            }
                        }

                    }

                    // Lists up to six installments from caixa_movimento, two per box in mensagem4
                    // to mensagem6, each as value with two decimals, a dash and the due date. The
                    // first row is read without a count check, so at least one installment must
                    // exist.
                    if (modelo_nota == 1)
                    {
                        Ge_76_00.frmGe_76_00.textBox_mensagem4.Text = Convert.ToDouble(Ge_76_00.frmGe_76_00.dts1.caixa_movimento[0]["valor"]).ToString("n2");
                        Ge_76_00.frmGe_76_00.textBox_mensagem4.Text += "  -  " + Convert.ToDateTime(Ge_76_00.frmGe_76_00.dts1.caixa_movimento[0]["vencimento"]).ToShortDateString();

                        // Rows 1, 3 and 5 are appended after five spaces to the box their
                        // preceding row started. Rows 2 and 4 replace mensagem5 and mensagem6
                        // outright; a seventh row and beyond is not shown.
                        if (Ge_76_00.frmGe_76_00.dts1.caixa_movimento.Rows.Count > 1)
                        {
                            Ge_76_00.frmGe_76_00.textBox_mensagem4.Text += "     " + Convert.ToDouble(Ge_76_00.frmGe_76_00.dts1.caixa_movimento[1]["valor"]).ToString("n2");
                            Ge_76_00.frmGe_76_00.textBox_mensagem4.Text += "  -  " + Convert.ToDateTime(Ge_76_00.frmGe_76_00.dts1.caixa_movimento[1]["vencimento"]).ToShortDateString();
                        }

                        if (Ge_76_00.frmGe_76_00.dts1.caixa_movimento.Rows.Count > 2)
                        {
                            Ge_76_00.frmGe_76_00.textBox_mensagem5.Text = Convert.ToDouble(Ge_76_00.frmGe_76_00.dts1.caixa_movimento[2]["valor"]).ToString("n2");
                            Ge_76_00.frmGe_76_00.textBox_mensagem5.Text += "  -  " + Convert.ToDateTime(Ge_76_00.frmGe_76_00.dts1.caixa_movimento[2]["vencimento"]).ToShortDateString();
                        }

                        if (Ge_76_00.frmGe_76_00.dts1.caixa_movimento.Rows.Count > 3)
                        {
                            Ge_76_00.frmGe_76_00.textBox_mensagem5.Text += "     " + Convert.ToDouble(Ge_76_00.frmGe_76_00.dts1.caixa_movimento[3]["valor"]).ToString("n2");
                            Ge_76_00.frmGe_76_00.textBox_mensagem5.Text += "  -  " + Convert.ToDateTime(Ge_76_00.frmGe_76_00.dts1.caixa_movimento[3]["vencimento"]).ToShortDateString();
                        }

                        if (Ge_76_00.frmGe_76_00.dts1.caixa_movimento.Rows.Count > 4)
                        {
                            Ge_76_00.frmGe_76_00.textBox_mensagem6.Text = Convert.ToDouble(Ge_76_00.frmGe_76_00.dts1.caixa_movimento[4]["valor"]).ToString("n2");
                            Ge_76_00.frmGe_76_00.textBox_mensagem6.Text += "  -  " + Convert.ToDateTime(Ge_76_00.frmGe_76_00.dts1.caixa_movimento[4]["vencimento"]).ToShortDateString();
                        }

                        if (Ge_76_00.frmGe_76_00.dts1.caixa_movimento.Rows.Count > 5)
                        {
                            Ge_76_00.frmGe_76_00.textBox_mensagem6.Text += "     " + Convert.ToDouble(Ge_76_00.frmGe_76_00.dts1.caixa_movimento[5]["valor"]).ToString("n2");
                            Ge_76_00.frmGe_76_00.textBox_mensagem6.Text += "  -  " + Convert.ToDateTime(Ge_76_00.frmGe_76_00.dts1.caixa_movimento[5]["vencimento"]).ToShortDateString();
                        }
                    }

                    break;

                // Acts only when modelo_nota is 1. Duplicate numbers are the plain digits 1 to 6,
                // not tied to the note number as in 3424.
                case 46:

                    if (modelo_nota == 1)
                    {
                        Ge_76_00.frmGe_76_00.numero_duplicata_A = "1";
                        Ge_76_00.frmGe_76_00.numero_duplicata_B = "2";
                        Ge_76_00.frmGe_76_00.numero_duplicata_C = "3";
                        Ge_76_00.frmGe_76_00.numero_duplicata_D = "4";
                        Ge_76_00.frmGe_76_00.numero_duplicata_E = "5";
                        Ge_76_00.frmGe_76_00.numero_duplicata_F = "6";

                        // For active items the cf letter maps A to D onto adicional1 to adicional4
                        // and E onto mensagem7; F and other letters write nothing. Later items
                        // with the same letter overwrite earlier ones.
                        if (!cabeca)
                        {

                            for (int cont = 0; cont < corpo.Rows.Count; cont++)
                            {

                                if ((bool)corpo.Rows[cont]["status"])
                                {
                                    // Positions the stock binding source on the item's product so
                                    // the following reads of Current use its cf and cf_codigo.
                                    Ge_76_00.frmGe_76_00.estoqueBindingSource.Position = Ge_76_00.frmGe_76_00.estoqueBindingSource.Find("record_id", Convert.ToInt32(corpo.Rows[cont]["estoque_id"]));

                                    if (((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf"].ToString() == "A")
                                        Ge_76_00.frmGe_76_00.adicional1 = ((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf_codigo"].ToString();

                                    else
                                    {
                                        if (((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf"].ToString() == "B")
                                            Ge_76_00.frmGe_76_00.adicional2 = ((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf_codigo"].ToString();


                                        else
                                        {
                                            if (((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf"].ToString() == "C")
                                                Ge_76_00.frmGe_76_00.adicional3 = ((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf_codigo"].ToString();


                                            else
                                            {
                                                if (((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf"].ToString() == "D")
                                                    Ge_76_00.frmGe_76_00.adicional4 = ((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf_codigo"].ToString();


                                                else
                                                {
                                                    if (((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf"].ToString() == "E")
                                                        Ge_76_00.frmGe_76_00.textBox_mensagem7.Text = ((DataRowView)Ge_76_00.frmGe_76_00.estoqueBindingSource.Current)["cf_codigo"].ToString();


                                                }
                                            }

                                        }

                                    }
                                }
                            }
                        }
                    }

                    break;

                // Copies the salesperson combo text into adicional1 only when the formulario field
                // equals "Ge_76_00".
                case 9048:

                    if (formulario == "Ge_76_00")
                        Ge_76_00.frmGe_76_00.adicional1 = financeiro.Ge_23_23.ge_23_00.cb_vendedores.Text;

                    break;

                // Same salesperson copy as 9048, but gated by modelo_nota 1 instead of the form
                // name.
                case 10718:

                    if (modelo_nota == 1)
                        Ge_76_00.frmGe_76_00.adicional1 = financeiro.Ge_23_23.ge_23_00.cb_vendedores.Text;

                    break;

                // Whatever the caixa check gives, this company's manual ST ICMS value becomes the
                // sum of V_Icms_s_cabeca and total_ipi_cabeca.
                case 83:


                    if ((bool)

           financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"] && Ge_79_00.frmGe_79_00.nota_emitida)
                    {

                    }
                    else
                    {

                    }

                    // somar icms_s com valor_ipi
                    Ge_79_00.frmGe_79_00.valor_icms_s_manual = V_Icms_s_cabeca + total_ipi_cabeca;

                    break;

                // For CFOPs 5101, 6101, 5102 and 6102 on a non-caixa path, writes the ICMS credit
                // notice and the Simples Nacional notice into mensagem3 to mensagem6. Other CFOPs
                // leave those boxes untouched.
                case 11818:


                    if ((bool)

          financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"] && Ge_79_00.frmGe_79_00.nota_emitida)
                    {
                    }
                    else
                    {

                        if ((Ge_79_00.frmGe_79_00.masked_cfo.Text == "5101" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6101" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "5102" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6102"))
                        {
                            Ge_79_00.frmGe_79_00.textBox_mensagem3.Text = "Permite o aproveitamento do crédito do ICMS no valor de R$ ".ToUpper() + Math.Round(Convert.ToDouble(this.total_mercadoria) * (Convert.ToDouble(((System.Windows.Forms.Control)Ge_79_00.frmGe_79_00.masked_percentualICMS).Text) / 100.0), 2).ToString("n2");
                            Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "correspondente a alíquota de " + ((System.Windows.Forms.Control)Ge_79_00.frmGe_79_00.masked_percentualICMS).Text + "%, nos termos do artigo 23 da LC 123/2006".ToUpper();
                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "Documento emitido por empresa ME ou EPP, optante pelo simples nacional".ToUpper();
                            Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = ", não gera direito a crédito fiscal do ICMS, IPI e ISS".ToUpper();
                        }

                    }

                    break;

                // Adds the delivery address when the delivery checkbox is ticked and, for CFOPs
                // 5101, 6101 and 5201, the credit notice in mensagem5 and mensagem6.
                case 10084:


                    if ((bool)

financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"] && Ge_79_00.frmGe_79_00.nota_emitida)
                    {
                    }
                    else
                    {

                        // The address fills mensagem2 to mensagem4 from the delivery labels:
                        // street plus complement, then district plus city.
                        if (Ge_79_00.frmGe_79_00.checkBox_entrega.Checked)
                        {
                            Ge_79_00.frmGe_79_00.textBox_mensagem2.Text = "ENDEREÇO DO LOCAL DE ENTREGA: ";
                            Ge_79_00.frmGe_79_00.textBox_mensagem3.Text = Ge_79_00.frmGe_79_00.label_entrega_rua.Text + " " + Ge_79_00.frmGe_79_00.label_entrega_complemento.Text;
                            Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = Ge_79_00.frmGe_79_00.label_entrega_bairro.Text + " " + Ge_79_00.frmGe_79_00.label_entrega_cidade.Text;
                        }

                        if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5101" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6101" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "5201")
                        {
                            // Here the credit base subtracts valor_desconto from total_mercadoria:
                            // 1000 minus 100 at 3% gives 27.00.
                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "Permite o aproveitamento do crédito do ICMS no valor de R$ ".ToUpper() + Math.Round((Convert.ToDouble(this.total_mercadoria) - Convert.ToDouble(Ge_79_00.frmGe_79_00.valor_desconto)) * (Convert.ToDouble(((System.Windows.Forms.Control)Ge_79_00.frmGe_79_00.masked_percentualICMS).Text) / 100.0), 2).ToString("n2");
                            Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = "correspondente a alíquota de " + ((System.Windows.Forms.Control)Ge_79_00.frmGe_79_00.masked_percentualICMS).Text + "%, nos termos do artigo 23 da LC 123".ToUpper();
                        }

                    }

                    break;

                // For CFOPs 5102 and 6102 writes both Simples lines in mensagem3 and mensagem4 and
                // the credit notice in mensagem5 and mensagem6. Any other CFOP gets only the two
                // Simples lines, moved to mensagem5 and mensagem6.
                case 36:

                    if ((bool)

financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"] && Ge_79_00.frmGe_79_00.nota_emitida)
                    {

                    }
                    else
                    {

                        if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5102" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6102")
                        {
                            Ge_79_00.frmGe_79_00.textBox_mensagem3.Text = "I-Documento Emitido por ME ou EPP optante pelo Simples Nacional".ToUpper();
                            Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "II-Não Gera direito a crédito Fiscal de ICMS, ISS e IPI".ToUpper();
                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "Permite o aproveitamento do crédito do ICMS no valor de R$ ".ToUpper() + Math.Round(Convert.ToDouble(this.total_mercadoria) * (Convert.ToDouble(((System.Windows.Forms.Control)Ge_79_00.frmGe_79_00.masked_percentualICMS).Text) / 100.0), 2).ToString("n2");
                            Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = "correspondente a alíquota de " + ((System.Windows.Forms.Control)Ge_79_00.frmGe_79_00.masked_percentualICMS).Text + "%, nos termos do artigo 23 da LC 123/2006".ToUpper();
                        }
                        else
                        {

                            // Blanks mensagem4 only when it holds exactly the uppercased first
                            // Simples line, so that line isn't shown twice once it is written into
                            // mensagem5 below.
                            if (Ge_79_00.frmGe_79_00.textBox_mensagem4.Text == "I-Documento Emitido por ME ou EPP optante pelo Simples Nacional".ToUpper())
                                Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "";

                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "I-Documento Emitido por ME ou EPP optante pelo Simples Nacional".ToUpper();
                            Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = "II-Não Gera direito a crédito Fiscal de ICMS, ISS e IPI".ToUpper();
                        }
                    }

                    break;

                // Like 36 but the first Simples line sits in mensagem4. On a later call with
                // another CFOP the else clears it from mensagem4 before writing it into mensagem5.
                case 275:


                    if ((bool)

financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"] && Ge_79_00.frmGe_79_00.nota_emitida)
                    {

                    }
                    else
                    {

                        if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5102" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6102")
                        {
                            Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "I-Documento Emitido por ME ou EPP optante pelo Simples Nacional".ToUpper();
                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "Permite o aproveitamento do crédito do ICMS no valor de R$ ".ToUpper() + Math.Round(Convert.ToDouble(this.total_mercadoria) * (Convert.ToDouble(((System.Windows.Forms.Control)Ge_79_00.frmGe_79_00.masked_percentualICMS).Text) / 100.0), 2).ToString("n2");
                            Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = "correspondente a alíquota de " + ((System.Windows.Forms.Control)Ge_79_00.frmGe_79_00.masked_percentualICMS).Text + "%, nos termos do artigo 23 da LC 123/2006".ToUpper();
                        }
                        else
                        {

                            if (Ge_79_00.frmGe_79_00.textBox_mensagem4.Text == "I-Documento Emitido por ME ou EPP optante pelo Simples Nacional".ToUpper())
                                Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "";

                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "I-Documento Emitido por ME ou EPP optante pelo Simples Nacional".ToUpper();
                            Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = "II-Não Gera direito a crédito Fiscal de ICMS, ISS e IPI".ToUpper();
                        }
                    }

                    break;

                // The credit base here is not total_mercadoria but the sum of corpo totals for
                // lines with CFOP 5102 or 6102, counted whatever their status.
                case 80:


                    if ((bool)

financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"] && Ge_79_00.frmGe_79_00.nota_emitida)
                    {

                    }
                    else
                    {

                        double soma__itens = 0;

                        // SOMAR O TOTAL QUE IRA CALCULAR ST E IPI

                        for (int cont1 = 0; cont1 < corpo.Rows.Count; cont1++)
                        {
                            // Rows 5102 total 600, 5405 total 400 and 6102 total 200 sum to 800;
                            // at 4% the credit shown is 32.00. The total text is parsed with the
                            // current culture.
                            if (corpo.Rows[cont1]["cfo"].ToString() == "5102" || corpo.Rows[cont1]["cfo"].ToString() == "6102")
                                soma__itens += Convert.ToDouble(corpo.Rows[cont1]["total"].ToString());



                        }

                        // Message choice still follows the header CFOP in masked_cfo, not the
                        // per-line cfo values summed above.
                        if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5102" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6102")
                        {
                            Ge_79_00.frmGe_79_00.textBox_mensagem3.Text = "I-Documento Emitido por ME ou EPP optante pelo Simples Nacional".ToUpper();
                            Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "II-Não Gera direito a crédito Fiscal de ISS e IPI".ToUpper();
                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "Permite o aproveitamento do crédito do ICMS no valor de R$ ".ToUpper() + Math.Round(Convert.ToDouble(soma__itens) * (Convert.ToDouble(((System.Windows.Forms.Control)Ge_79_00.frmGe_79_00.masked_percentualICMS).Text) / 100.0), 2).ToString("n2");
                            Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = "correspondente a alíquota de " + ((System.Windows.Forms.Control)Ge_79_00.frmGe_79_00.masked_percentualICMS).Text + "%, nos termos do artigo 23 da LC 123/2006".ToUpper();
                        }
                        else
                        {

                            // Both Simples lines this branch may have placed in mensagem3 and
                            // mensagem4 on an earlier call are cleared when they match exactly,
                            // before the lines are rewritten into mensagem5 and mensagem6.
                            if (Ge_79_00.frmGe_79_00.textBox_mensagem3.Text == "I-Documento Emitido por ME ou EPP optante pelo Simples Nacional".ToUpper())
                                Ge_79_00.frmGe_79_00.textBox_mensagem3.Text = "";

                            if (Ge_79_00.frmGe_79_00.textBox_mensagem4.Text == "II-Não Gera direito a crédito Fiscal de ISS e IPI".ToUpper())
                                Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "";

                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "I-Documento Emitido por ME ou EPP optante pelo Simples Nacional".ToUpper();
                            Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = "II-Não Gera direito a crédito Fiscal de ISS e IPI".ToUpper();
                        }

                    }

                    break;

                // Same layout as 36, with an IPI-only second line and a "III" prefix on the credit
                // line for CFOPs 5102 and 6102.
                case 39:


                    if ((bool)

financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"] && Ge_79_00.frmGe_79_00.nota_emitida)
                    {

                    }
                    else
                    {

                        if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5102" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6102")
                        {
                            Ge_79_00.frmGe_79_00.textBox_mensagem3.Text = "I-Documento Emitido por ME ou EPP optante pelo Simples Nacional".ToUpper();
                            Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "II-Não Gera direito a Crédito Fiscal de IPI".ToUpper();
                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "III - Permite o aproveitamento do crédito do ICMS no valor de R$ ".ToUpper() + Math.Round(Convert.ToDouble(this.total_mercadoria) * (Convert.ToDouble(((System.Windows.Forms.Control)Ge_79_00.frmGe_79_00.masked_percentualICMS).Text) / 100.0), 2).ToString("n2");
                            Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = "correspondente a alíquota de " + ((System.Windows.Forms.Control)Ge_79_00.frmGe_79_00.masked_percentualICMS).Text + "%, nos termos do artigo 23 da LC 123".ToUpper();
                        }
                        else
                        {

                            if (Ge_79_00.frmGe_79_00.textBox_mensagem4.Text == "I-Documento Emitido por ME ou EPP optante pelo Simples Nacional".ToUpper())
                                Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "";

                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "I-Documento Emitido por ME ou EPP optante pelo Simples Nacional".ToUpper();
                            Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = "II-Não Gera direito a crédito Fiscal de ICMS, ISS e IPI".ToUpper();
                        }
                    }


                    break;

                // Both CFOP paths write the same two Simples lines into mensagem5 and mensagem6;
                // only the non-5102/6102 path also clears a matching first line from mensagem4.
                case 127:


                    if ((bool)

financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"] && Ge_79_00.frmGe_79_00.nota_emitida)
                    {

                    }
                    else
                    {

                        if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5102" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "6102")
                        {
                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "I-Documento Emitido por ME ou EPP optante pelo Simples Nacional".ToUpper();
                            Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = "II-Não Gera direito a crédito Fiscal de ICMS, ISS e IPI".ToUpper();
                        }
                        else
                        {

                            if (Ge_79_00.frmGe_79_00.textBox_mensagem4.Text == "I-Documento Emitido por ME ou EPP optante pelo Simples Nacional".ToUpper())
                                Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "";

                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "I-Documento Emitido por ME ou EPP optante pelo Simples Nacional".ToUpper();
                            Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = "II-Não Gera direito a crédito Fiscal de ICMS, ISS e IPI".ToUpper();

                        }

                    }


                    break;

                // Writes the delivery address as in 10084, then only prepares valor_especifico1
                // and valor_especifico2 instead of writing a credit message.
                case 10081:

                    if ((bool)

financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"] && Ge_79_00.frmGe_79_00.nota_emitida)
                    {

                    }
                    else
                    {

                        if (Ge_79_00.frmGe_79_00.checkBox_entrega.Checked)
                        {
                            Ge_79_00.frmGe_79_00.textBox_mensagem2.Text = "ENDEREÇO DO LOCAL DE ENTREGA: ";
                            Ge_79_00.frmGe_79_00.textBox_mensagem3.Text = Ge_79_00.frmGe_79_00.label_entrega_rua.Text + " " + Ge_79_00.frmGe_79_00.label_entrega_complemento.Text;
                            Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = Ge_79_00.frmGe_79_00.label_entrega_bairro.Text + " " + Ge_79_00.frmGe_79_00.label_entrega_cidade.Text;
                        }


                        // Stripping the mask's underscores and commas means a mask with no digits
                        // typed, such as "__,__", counts as empty and no value is computed.
                        if (!string.IsNullOrEmpty(Ge_79_00.frmGe_79_00.masked_percentualICMS.Text.Replace("_", "").Replace(",", "").Trim()))
                        {
                            // valor_especifico1 is the rounded credit as text with two decimals;
                            // valor_especifico2 is the rate text followed by "% ".
                            valor_especifico1 = Math.Round(Convert.ToDouble(this.total_mercadoria) * (Convert.ToDouble(((System.Windows.Forms.Control)Ge_79_00.frmGe_79_00.masked_percentualICMS).Text) / 100.0), 2).ToString("n2");
                            valor_especifico2 = ((System.Windows.Forms.Control)Ge_79_00.frmGe_79_00.masked_percentualICMS).Text + "% ";
                        }
                    }

                    break;

                // Sets adicional1 to the note number and splits corpo totals into three buckets by
                // code prefix to get the service total.
                case 636:

                    gera_valor_extenso valor_extenso = new gera_valor_extenso();
                    Ge_76_00.frmGe_76_00.adicional1 = Ge_76_00.frmGe_76_00.numero_nota.ToString();

                    double total_itens = 0;
                    double total_desconto = 0;
                    double total_itens_esp = 0;
                    bool entrou1 = false;

                    // Every row is counted, whatever its status. Codes starting with "DESC" go to
                    // discounts, else codes starting with "BEN" go to the specific items, and all
                    // others to the regular items.
                    for (int cont = 0; cont < corpo.Rows.Count; cont++)
                    {
                        // SE NÃO FOR DESCONTO NEM ESPECIFICO
                        if (corpo.Rows[cont]["codigo"].ToString().Length > 3)
                        {
                            // The length check before it keeps Substring(0, 4) from throwing on
                            // codes shorter than four characters; the comparison is
                            // case-sensitive.
                            if (corpo.Rows[cont]["codigo"].ToString().Substring(0, 4) == "DESC")
                            {
                                total_desconto += Convert.ToDouble(corpo.Rows[cont]["total"]);
                                entrou1 = true;
                            }
                            else
                                entrou1 = false;
                        }
                        else
                            entrou1 = false;


                        if (!entrou1)
                        {
                            if (corpo.Rows[cont]["codigo"].ToString().Length > 2)
                            {
                                if (corpo.Rows[cont]["codigo"].ToString().Substring(0, 3) == "BEN")
                                {
                                    total_itens_esp += Convert.ToDouble(corpo.Rows[cont]["total"]);
                                    entrou1 = true;
                                }
                                else
                                    entrou1 = false;
                            }
                            else
                                entrou1 = false;
                        }

                        // entrou1 is reassigned on every path of each row, so each row lands in
                        // exactly one bucket.
                        if (!entrou1)
                            total_itens += Convert.ToDouble(corpo.Rows[cont]["total"]);
                    }

                    total_itens_especificos = total_itens_esp;
                    // Example: rows ITEM 100, BEN01 50 and DESC 10 give 100 + 50 - 10 = 140.
                    // Discount rows are subtracted, so they are expected as positive amounts.
                    Ge_76_00.frmGe_76_00.total_original = total_itens + total_itens_esp - total_desconto;
                    total_servico = Ge_76_00.frmGe_76_00.total_original;

                    break;


                case 1233:

                    // valor_extenso was declared in case 636; a local declared in one switch
                    // section is in scope for the whole switch, so this section reuses the name
                    // and assigns it before use.
                    valor_extenso = new gera_valor_extenso();
                    Ge_76_00.frmGe_76_00.adicional1 = Ge_76_00.frmGe_76_00.numero_nota.ToString();

                    double total_itens1 = 0;
                    double total_desconto1 = 0;
                    double total_itens_esp1 = 0;
                    bool entrou = false;

                    // Same bucket split and total as case 636, kept in separate locals because the
                    // names in 636 are already in scope.
                    for (int cont = 0; cont < corpo.Rows.Count; cont++)
                    {
                        // SE NÃO FOR DESCONTO NEM ESPECIFICO
                        if (corpo.Rows[cont]["codigo"].ToString().Length > 3)
                        {
                            if (corpo.Rows[cont]["codigo"].ToString().Substring(0, 4) == "DESC")
                            {
                                total_desconto1 += Convert.ToDouble(corpo.Rows[cont]["total"]);
                                entrou = true;
                            }
                            else
                                entrou = false;
                        }
                        else
                            entrou = false;


                        if (!entrou)
                        {
                            if (corpo.Rows[cont]["codigo"].ToString().Length > 2)
                            {
                                if (corpo.Rows[cont]["codigo"].ToString().Substring(0, 3) == "BEN")
                                {
                                    total_itens_esp1 += Convert.ToDouble(corpo.Rows[cont]["total"]);
                                    entrou = true;
                                }
                                else
                                    entrou = false;
                            }
                            else
                                entrou = false;
                        }

                        if (!entrou)
                            total_itens1 += Convert.ToDouble(corpo.Rows[cont]["total"]);
                    }

                    total_itens_especificos = total_itens_esp1;
                    Ge_76_00.frmGe_76_00.total_original = total_itens1 + total_itens_esp1 - total_desconto1;
                    total_servico = Ge_76_00.frmGe_76_00.total_original;

                    break;



                // Same rules and texts as 991, with its own client document for the basket check;
                // unlike 991 it leaves entra_especificos as it is.
                case 10892:

                    if ((bool)

financeiro.Ge_23_23.ge_23_00.dts4.pedido.Rows[0]["caixa"] && Ge_79_00.frmGe_79_00.nota_emitida) //PDV
                    {
                        if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5949" & Ge_79_00.frmGe_79_00.cnpj_cpf_cliente == "00000000000303")
                            Ge_79_00.frmGe_79_00.nome_cliente = "CESTA BASICA: EMITIDA NOS TERMOS DO ART.456 RICMS";


                    }
                    else
                    {
                        if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5949" & Ge_79_00.frmGe_79_00.cnpj_cpf_cliente == "00000000000303")
                        {
                            Ge_79_00.frmGe_79_00.nome_cliente = "CESTA BASICA: EMITIDA NOS TERMOS DO ART.456 RICMS";


                        }
                        else
                        {

                            if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "1352" || Ge_79_00.frmGe_79_00.masked_cfo.Text == "2352")

                                Ge_79_00.frmGe_79_00.textBox_mensagem1.Text = "SUBSTITUICAO TRIBUTARIA ARTIGO 317-A DO RICMS";
                            else
                            {
                                if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "6101") // 6101
                                {
                                    Ge_79_00.frmGe_79_00.textBox_mensagem1.Text = "Base de cálculo reduzida em 60% conforme convênio do ICMS 100/97 prorrogado".ToUpper();
                                    Ge_79_00.frmGe_79_00.textBox_mensagem2.Text = "para 30/04/2020 conforme convenio 28/19 de 09/04/2019".ToUpper();


                                }
                                else
                                {
                                    if (Ge_79_00.frmGe_79_00.masked_cfo.Text == "5101")
                                    {
                                        Ge_79_00.frmGe_79_00.textBox_mensagem1.Text = "Isento do ICMS decreto 45.490 de 30/11/2000 Livro VI Anexo I, artigo 41".ToUpper();
                                        Ge_79_00.frmGe_79_00.textBox_mensagem2.Text = "Inciso VIII, convênio 100/97 prorrogado para 30/04/2020 conforme convenio 28/19 de 09/04/2019";
                                    }
                                }
                            }
                        }
                    }


                    break;

                // Writes the rural fund line into Ge_76_00's mensagem1 unless the client document
                // equals one of the three listed values. It applies whatever modelo_nota is.
                case 43199:



                    if (Ge_76_00.frmGe_76_00.cnpj_cpf_cliente != "00000000000404" && Ge_76_00.frmGe_76_00.cnpj_cpf_cliente != "00000000000505" && Ge_76_00.frmGe_76_00.cnpj_cpf_cliente != "00000000000606")
                        Ge_76_00.frmGe_76_00.textBox_mensagem1.Text = "FUNDO RURAL 2,3%";


                    break;


                // Sums totals of corpo lines with CFOP 5102 or 6102, whatever their status, and
                // turns that sum into valor_especifico1 and valor_especifico2 when a rate is
                // entered.
                case 9:  // VALOR ESPECIFICO DA TELA

                    double soma__itens2 = 0;

                    // SOMAR O TOTAL QUE IRA CALCULAR ST E IPI

                    for (int cont1 = 0; cont1 < corpo.Rows.Count; cont1++)
                    {
                        if (corpo.Rows[cont1]["cfo"].ToString() == "5102" || corpo.Rows[cont1]["cfo"].ToString() == "6102")
                        {
                            soma__itens2 += Convert.ToDouble(corpo.Rows[cont1]["total"].ToString());
                        }
                    }


                    if (!string.IsNullOrEmpty(Ge_79_00.frmGe_79_00.masked_percentualICMS.Text.Replace("_", "").Replace(",", "").Trim()))
                    {
                        // Rows 5102 of 300 and 6102 of 200 give 500; at 2% valor_especifico1 is
                        // 10.00.
                        valor_especifico1 = Math.Round(Convert.ToDouble(soma__itens2) * (Convert.ToDouble(((System.Windows.Forms.Control)Ge_79_00.frmGe_79_00.masked_percentualICMS).Text) / 100.0), 2).ToString("n2");
                        valor_especifico2 = ((System.Windows.Forms.Control)Ge_79_00.frmGe_79_00.masked_percentualICMS).Text + "% ";
                    }

                    break;

                case 253:
                    // busca FCI

                    List<string> listaMensagens = new List<string>();

                    // Collects the trimmed fci value of every Ge_79_00 note item whose fci isn't
                    // null or empty, in row order, and joins them with ", ".
                    for (int cont6 = 0; cont6 < Ge_79_00.frmGe_79_00.dts3.nota_item.Rows.Count; cont6++)
                    {
                        if (!string.IsNullOrEmpty(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[cont6]["fci"].ToString()))
                            listaMensagens.Add(Ge_79_00.frmGe_79_00.dts3.nota_item.Rows[cont6]["fci"].ToString().Trim());

                    }

                    if (listaMensagens.Count > 0)
                    {

                        var resultado = string.Join(", ", listaMensagens);

                        // The FCI codes are laid out in 80-character slices according to the total
                        // length: under 80 goes to mensagem5 alone, under 160 to mensagem5 and 6,
                        // under 240 to mensagem4 to 6, and from 240 on to mensagem4 to 7, with
                        // mensagem7 taking everything from character 240 on.
                        if (resultado.Length < 80)
                        {

                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "FCI: " + resultado;

                        }

                        else if (resultado.Length < 160)
                        {
                            // A 100-character list puts "FCI: " plus the first 80 characters in
                            // mensagem5 and the remaining 20 in mensagem6. Boxes not written in a
                            // band keep their earlier text.
                            int sobra = resultado.Length - 80;

                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = "FCI: " + resultado.Substring(0, 80);

                            Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = resultado.Substring(80, sobra);


                        }
                        else if (resultado.Length < 240)
                        {
                            int sobra = resultado.Length - 160;

                            // The prefix adds five characters, so the first box holds 85
                            // characters while the following boxes hold 80 each.
                            Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "FCI: " + resultado.Substring(0, 80);
                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = resultado.Substring(80, 80);
                            Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = resultado.Substring(160, sobra);


                        }

                        else
                        {
                            // A 300-character list fills mensagem4 to mensagem6 with 80 characters
                            // each and puts the last 60 into mensagem7, which has no length cap.
                            int sobra = resultado.Length - 240;

                            Ge_79_00.frmGe_79_00.textBox_mensagem4.Text = "FCI: " + resultado.Substring(0, 80);
                            Ge_79_00.frmGe_79_00.textBox_mensagem5.Text = resultado.Substring(80, 80);
                            Ge_79_00.frmGe_79_00.textBox_mensagem6.Text = resultado.Substring(160, 80);
                            Ge_79_00.frmGe_79_00.textBox_mensagem7.Text = resultado.Substring(240, sobra);


                        }
                    }

                    break;

                // For a company id with no case: when a rate is entered, valor_especifico1 is
                // total_mercadoria times the rate over 100, rounded and formatted with two
                // decimals in the current culture, and valor_especifico2 is the rate text with "%
                // ". For example, 2500 at 1.25 gives 31.25.
                default:

                    if (!string.IsNullOrEmpty(Ge_79_00.frmGe_79_00.masked_percentualICMS.Text.Replace("_", "").Replace(",", "").Trim()))
                    {
                        valor_especifico1 = Math.Round(Convert.ToDouble(this.total_mercadoria) * (Convert.ToDouble(((System.Windows.Forms.Control)Ge_79_00.frmGe_79_00.masked_percentualICMS).Text) / 100.0), 2).ToString("n2");
                        valor_especifico2 = ((System.Windows.Forms.Control)Ge_79_00.frmGe_79_00.masked_percentualICMS).Text + "% ";
                    }

                    break;
            }

        }
    }
}
