/*
 * Loads every MDF-e row of the current company from nota_calculos, rebuilds the grid's in-memory
 * table from it and can narrow the rows with a free-text filter. When a row is chosen, its number
 * goes back to the open Md_01_00 screen, which is told to load it, and this form closes. Pesquisa
 * runs again whenever the search is triggered. It clears the table each time, so the grid always
 * shows just the latest query.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Meus_Controles;
using Npgsql;

namespace nota
{
    /// <summary>
    /// Localiza um MDF-e da empresa (nota_calculos tipo 12) pelo número, chave ou município de
    /// encerramento; a linha escolhida é aberta na Md_01_00.
    /// </summary>
    public partial class Md_01_10 : Form_pai2
    {
        /// <summary>
        /// Backing table for the grid. Its column names are also the grid's cell names, and Escolhe
        /// reads the cell named "numero".
        /// </summary>
        DataTable dtMDFe = new DataTable();

        public Md_01_10()
        {
            InitializeComponent();
            dtMDFe.Columns.Add("numero", typeof(int));
            dtMDFe.Columns.Add("emissao", typeof(string));
            dtMDFe.Columns.Add("situacao", typeof(string));
            dtMDFe.Columns.Add("encerramento", typeof(string));
            dtMDFe.Columns.Add("chave", typeof(string));
            gridMDFe.DataSource = dtMDFe;
        }

        /// <summary>
        /// The percentual column holds the status code. Any value other than 0 to 4 shows as an
        /// empty status.
        /// </summary>
        static string Situacao(int percentual)
        {
            switch (percentual)
            {
                case 0: return "Estornado";
                case 1: return "Fechado";
                case 2: return "Cancelado";
                case 3: return "Enviado";
                case 4: return "Encerrado";
                default: return "";
            }
        }

        private void Pesquisa(object sender, EventArgs e)
        {
            // All of the company's rows come back, newest number first. Filtering happens
            // afterwards on the client.
            DataTable dt = new Mestre.classes.comandos_sql().RetornaDataSet("SELECT numero, percentual, nome_calculo, descricao FROM nota_calculos " +
                "WHERE empresa_id = @empresa AND tipo_nota = 12 ORDER BY numero DESC",
                new NpgsqlParameter("empresa", Mestre.Properties.Settings.Default.SettingEmpresa)).Tables[0];
            string filtro = txtFiltro.Text.Trim().ToUpper();
            dtMDFe.Rows.Clear();
            foreach (DataRow r in dt.Rows)
            {
                // nome_calculo is split on "|". Part 0 is shown as the emission, and parts 2 and 1
                // are joined as "part2/part1" for encerramento; for "a|b|c" that gives "a" and
                // "c/b". With fewer than three parts, encerramento is empty.
                string[] nome_calculo = r["nome_calculo"].ToString().Split('|');
                // Takes the 44 digits that follow "MDFe" in the Id attribute of the stored text.
                // When nothing matches, the key is empty.
                Match chave = Regex.Match(r["descricao"].ToString(), "Id=\"MDFe(\\d{44})\"");
                object[] linha = { r["numero"], nome_calculo[0], Situacao(Convert.ToInt32(r["percentual"])),
                    nome_calculo.Length > 2 ? nome_calculo[2] + "/" + nome_calculo[1] : "", chave.Success ? chave.Groups[1].Value : "" };
                // Both sides are upper-cased, so matching ignores case. The row is joined with "|"
                // before searching, so the filter can match any column.
                if (filtro == "" || string.Join("|", linha).ToUpper().Contains(filtro))
                    dtMDFe.Rows.Add(linha);
            }
        }

        private void Escolhe(object sender, EventArgs e)
        {
            // With no row selected, nothing happens.
            if (gridMDFe.CurrentRow == null) return;
            Md_01_00.md_01_00.txtMDFe.Text = gridMDFe.CurrentRow.Cells["numero"].Value.ToString();
            // A simulated Enter makes Md_01_00 run its own lookup for the number just written.
            Md_01_00.md_01_00.txtMDFe_PreviewKeyDown(this, new PreviewKeyDownEventArgs(Keys.Enter));
            Close();
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) Pesquisa(sender, e);
        }
    }
}
