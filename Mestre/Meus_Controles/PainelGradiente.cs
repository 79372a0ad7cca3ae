/*
 * Fills its whole client area with a horizontal gradient from CorInicio to CorFim. Setting either
 * color invalidates the panel, and ResizeRedraw repaints on resize, so the gradient always spans
 * the current width.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Meus_Controles
{
    /// <summary>
    /// Painel com fundo em degradê horizontal de CorInicio até CorFim (cabeçalho do Form_pai2, pnLocalizar).
    /// </summary>
    public class PainelGradiente : Panel
    {
        private Color corInicio = Color.Empty;
        private Color corFim = Color.Empty;

        public PainelGradiente(IContainer container)
        {
            if (container != null) container.Add(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public Color CorInicio { get { return corInicio; } set { corInicio = value; Invalidate(); } }

        public Color CorFim { get { return corFim; } set { corFim = value; Invalidate(); } }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // While either color is still Empty, or the panel has no area, the normal panel
            // background is painted. A zero-sized rectangle would also make the brush throw.
            if (corInicio.IsEmpty || corFim.IsEmpty || Width <= 0 || Height <= 0) { base.OnPaintBackground(e); return; }
            using (LinearGradientBrush pincel = new LinearGradientBrush(ClientRectangle, corInicio, corFim, LinearGradientMode.Horizontal))
                e.Graphics.FillRectangle(pincel, ClientRectangle);
        }
    }
}
