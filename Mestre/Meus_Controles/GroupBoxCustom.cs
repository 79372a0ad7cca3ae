/*
 * Paints a titled frame with a gradient fill. The base background is painted first, then a
 * gradient rectangle starting half a font height down, then a border around it. Finally the title
 * is drawn at the top left over a filled strip, so the border line under the text is hidden.
 * Setting GroupTitle repaints at once; the other properties show up on the next paint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Meus_Controles
{
    /// <summary>
    /// Quadro com título (GroupTitle), fundo em degradê de BackgroundColor até BackgroundGradientColor
    /// e borda BorderColor de BorderThickness. Cantos, sombra e imagem só são guardados.
    /// </summary>
    public class GroupBoxCustom : UserControl
    {
        public enum GroupBoxGradientMode { Horizontal = 0, Vertical = 1, ForwardDiagonal = 2 }

        private string titulo = "";

        public GroupBoxCustom()
        {
            // ResizeRedraw repaints the whole control on every resize, so the gradient stretches
            // to the new size; double buffering stops flicker.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Null becomes an empty string, so titulo.Length in the paint code is always safe to read.
        /// </summary>
        public string GroupTitle { get { return titulo; } set { titulo = value ?? ""; Invalidate(); } }
        public Image GroupImage { get; set; }
        public Color BackgroundColor { get; set; } = Color.White;
        public Color BackgroundGradientColor { get; set; } = Color.White;
        public GroupBoxGradientMode BackgroundGradientMode { get; set; } = GroupBoxGradientMode.Vertical;
        public Color BorderColor { get; set; } = Color.Black;
        public float BorderThickness { get; set; } = 1f;
        public Color CustomGroupBoxColor { get; set; } = Color.White;
        public bool PaintGroupBox { get; set; }
        public int RoundCorners { get; set; }
        public Color ShadowColor { get; set; } = Color.DarkGray;
        public bool ShadowControl { get; set; }
        public int ShadowThickness { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // With a font height of 13, topo is 6. The frame starts at y = 6 while the title is
            // drawn from y = 0, so the text straddles the top border line. The -1s keep the right
            // and bottom outline pixels inside the control.
            int topo = Font.Height / 2;
            Rectangle quadro = new Rectangle(0, topo, Width - 1, Height - topo - 1);
            // A control shorter than topo + 1 gives an empty rectangle, on which
            // LinearGradientBrush would throw, so only the base background is painted.
            if (quadro.Width <= 0 || quadro.Height <= 0) return;
            // The cast works because Horizontal, Vertical and ForwardDiagonal carry the same
            // values 0, 1 and 2 as LinearGradientMode.
            using (LinearGradientBrush pincel = new LinearGradientBrush(quadro, BackgroundColor, BackgroundGradientColor, (LinearGradientMode)BackgroundGradientMode))
                e.Graphics.FillRectangle(pincel, quadro);
            using (Pen caneta = new Pen(BorderColor, BorderThickness))
                e.Graphics.DrawRectangle(caneta, quadro);
            if (titulo.Length == 0) return;
            SizeF tamanho = e.Graphics.MeasureString(titulo, Font);
            // The strip is the measured size of the title at x = 8. It uses CustomGroupBoxColor
            // when PaintGroupBox is on, otherwise BackgroundColor.
            using (SolidBrush fundo = new SolidBrush(PaintGroupBox ? CustomGroupBoxColor : BackgroundColor))
                e.Graphics.FillRectangle(fundo, 8, 0, tamanho.Width, tamanho.Height);
            using (SolidBrush texto = new SolidBrush(ForeColor))
                e.Graphics.DrawString(titulo, Font, texto, 8, 0);
        }
    }
}
