// Stand-in for MessagingToolkit.QRCode, which cannot be had here: the encoding is handed to the QRCoder package.
using System.Drawing;
using System.Text;
using QRCoder;

namespace MessagingToolkit.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE { ALPHA_NUMERIC, NUMERIC, BYTE }
        public enum ERROR_CORRECTION { L, M, Q, H }

        public ENCODE_MODE QRCodeEncodeMode { get; set; } = ENCODE_MODE.BYTE;
        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; } = ERROR_CORRECTION.M;
        // 0 = a menor versão em que o texto cabe.
        public int QRCodeVersion { get; set; }
        public int QRCodeScale { get; set; } = 4;
        public Color QRCodeForegroundColor { get; set; } = Color.Black;
        public Color QRCodeBackgroundColor { get; set; } = Color.White;

        public Bitmap Encode(string content) { return Encode(content, Encoding.UTF8); }

        // O modo (alfanumérico, numérico, byte) o QRCoder escolhe pelo próprio texto.
        public Bitmap Encode(string content, Encoding encoding)
        {
            var nivel = (QRCodeGenerator.ECCLevel)(int)QRCodeErrorCorrect;
            using (var gerador = new QRCodeGenerator())
            using (QRCodeData dados = gerador.CreateQrCode(content, nivel, encoding is UTF8Encoding, false, QRCodeGenerator.EciMode.Default, QRCodeVersion > 0 ? QRCodeVersion : -1))
            using (var qr = new QRCoder.QRCode(dados))
                return qr.GetGraphic(QRCodeScale, QRCodeForegroundColor, QRCodeBackgroundColor, true);
        }
    }
}

// Namespaces que os arquivos do módulo importam; nada deles é chamado.
namespace MessagingToolkit.QRCode.Codec.Data { internal class QRCodeImage { } }
namespace MessagingToolkit.QRCode.Codec.Encoder { internal class QRCodeSymbol { } }
namespace MessagingToolkit.QRCode.Codec.Util { internal class QRCodeUtility { } }
namespace MessagingToolkit.QRCode.ErrorCorrectionLevel { internal class ErrorCorrectionLevel { } }
