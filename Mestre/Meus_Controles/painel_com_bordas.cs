using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Meus_Controles
{
    /// <summary>
    /// Painel com fundo Cor_fundo e borda Cor_borda de largura_borda pixels (desenhada reta;
    /// Arredondamento_borda só é guardado).
    /// </summary>
    public class painel_com_bordas : Panel
    {
        private Color cor_borda = Color.DodgerBlue;
        private int largura = 1;

        public painel_com_bordas(IContainer container)
        {
            if (container != null) container.Add(this);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public int Arredondamento_borda { get; set; }

        public Color Cor_borda { get { return cor_borda; } set { cor_borda = value; Invalidate(); } }

        public Color Cor_fundo { get { return BackColor; } set { BackColor = value; } }

        public int largura_borda { get { return largura; } set { largura = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (largura <= 0 || cor_borda.IsEmpty) return;
            using (Pen caneta = new Pen(cor_borda, largura))
            {
                caneta.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
                e.Graphics.DrawRectangle(caneta, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
