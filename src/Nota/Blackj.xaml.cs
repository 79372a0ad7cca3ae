/*
 * Plays blackjack hands against the dealer, building a freshly shuffled deck each time a hand
 * starts and dealing two cards each, with the dealer's second card hidden. Hitting adds cards
 * until the player busts or reaches 21, and reaching 21 or standing runs the dealer's turn, which
 * draws until 17 and then compares totals. Terminar reveals both hands and disables the buttons.
 * The constructor calls Nueva_mano so the deck and hands exist before any button handler runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Nota
{
    /// <summary>
    /// Blackjack contra la banca (Ctrl+B en la ventana principal). Baraja de 52 cartas nueva en cada mano;
    /// el As vale 11 o 1, las figuras 10; la banca pide hasta 17.
    /// </summary>
    public partial class Blackj : Window
    {
        static readonly string[] valores = { "A", "2", "3", "4", "5", "6", "7", "8", "9", "10", "J", "Q", "K" };
        static readonly string[] palos = { "♠", "♥", "♦", "♣" };
        readonly Random azar = new Random();
        List<string> baraja;
        List<string> jugador;
        List<string> banca;

        public Blackj()
        {
            InitializeComponent();
            Nueva_mano(null, null);
        }

        static int Puntos(List<string> mano)
        {
            int total = 0, ases = 0;
            foreach (string c in mano)
            {
                // Each card string ends with a single suit symbol, so dropping the last character
                // leaves the rank, e.g. "10♥" gives "10".
                string v = c.Substring(0, c.Length - 1);
                if (v == "A") { total += 11; ases++; }
                else if (v == "J" || v == "Q" || v == "K") total += 10;
                else total += int.Parse(v);
            }
            // Each ace counted as 11 is turned into a 1 only while the total is over 21; A, A, 9
            // starts at 31 and becomes 21.
            while (total > 21 && ases-- > 0)
                total -= 10;
            return total;
        }

        string Sacar()
        {
            // Cards are drawn from the end of the shuffled list.
            string c = baraja[baraja.Count - 1];
            baraja.RemoveAt(baraja.Count - 1);
            return c;
        }

        void Mostrar(bool ocultar)
        {
            Cartas_banca.Text = ocultar ? banca[0] + " ??" : string.Join(" ", banca) + "  (" + Puntos(banca) + ")";
            Cartas_jugador.Text = string.Join(" ", jugador) + "  (" + Puntos(jugador) + ")";
        }

        void Terminar(string mensaje)
        {
            Mostrar(false);
            Mensaje.Text = mensaje;
            Boton_pedir.IsEnabled = false;
            Boton_plantarse.IsEnabled = false;
        }

        private void Nueva_mano(object sender, RoutedEventArgs e)
        {
            // Shuffles the 52 rank-and-suit strings by sorting them on a random key.
            baraja = (from v in valores from p in palos select v + p).OrderBy(x => azar.Next()).ToList();
            jugador = new List<string> { Sacar(), Sacar() };
            banca = new List<string> { Sacar(), Sacar() };
            Mensaje.Text = "";
            Boton_pedir.IsEnabled = true;
            Boton_plantarse.IsEnabled = true;
            Mostrar(true);
            // A two-card 21 skips the player's turn and goes straight to the dealer.
            if (Puntos(jugador) == 21)
                Plantarse(null, null);
        }

        private void Pedir(object sender, RoutedEventArgs e)
        {
            jugador.Add(Sacar());
            Mostrar(true);
            if (Puntos(jugador) > 21)
                Terminar("Te pasaste, gana la banca");
            else if (Puntos(jugador) == 21)
                Plantarse(null, null);
        }

        private void Plantarse(object sender, RoutedEventArgs e)
        {
            while (Puntos(banca) < 17)
                banca.Add(Sacar());
            int pj = Puntos(jugador), pb = Puntos(banca);
            // A dealer bust always means a player win; otherwise the higher total wins, e.g. 20
            // against 19 gives "Ganaste".
            Terminar(pb > 21 || pj > pb ? "Ganaste" : pj == pb ? "Empate" : "Gana la banca");
        }
    }
}
