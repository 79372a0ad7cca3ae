using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Meus_Controles
{
    /// <summary>
    /// Botão colorido: o fundo fica CorPadrao, CorHover com o mouse em cima, CorClique apertado e
    /// CorFocus com o foco. CorInicio, CorFim e Degrade (degradê) só são guardados.
    /// </summary>
    public class BotaoGrad2 : Button
    {
        public BotaoGrad2(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public Color CorPadrao { get; set; }
        public Color CorHover { get; set; }
        public Color CorClique { get; set; }
        public Color CorFocus { get; set; }
        public Color CorInicio { get; set; }
        public Color CorFim { get; set; }
        public bool Degrade { get; set; }

        private void Pinta(Color cor)
        {
            if (!cor.IsEmpty) BackColor = cor;
        }

        protected override void OnMouseEnter(EventArgs e) { Pinta(CorHover); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { Pinta(Focused ? CorFocus : CorPadrao); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { Pinta(CorClique); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { Pinta(CorHover); base.OnMouseUp(e); }
        protected override void OnEnter(EventArgs e) { Pinta(CorFocus); base.OnEnter(e); }
        protected override void OnLeave(EventArgs e) { Pinta(CorPadrao); base.OnLeave(e); }
    }
}
