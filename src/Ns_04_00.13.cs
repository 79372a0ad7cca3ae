using System.Drawing.Printing;
using System.Windows.Forms;
using Mestre;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;
using Ionic.Zip;
using System.Security;
using MessagingToolkit.QRCode.Codec;

namespace nota
{
    public partial class Ns_04_00 : Form
    {
    }
}
