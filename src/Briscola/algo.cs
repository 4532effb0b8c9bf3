/*
 * The PC player: which card the PC leads, which it answers with, and, once every card left is
 * known, a search over the last three tricks. A card is never chosen once it is played.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Briscola
{
    class algo
    {
        public void print_carta_estesa(string nomeCarta)
        {
            Console.WriteLine(nomeCarta);
        }

        public bool isUltimeTre()
        {
            // 34 carte giocate: il mazzo e' finito, restano le ultime tre carte in mano
            return Globals.contaCarte[0] - 6 >= 34;
        }

        public int attacca_pc(Carta[] manoPC)
        {
            int indice = cerca(manoPC, c => !c.GetBriscola(), false);
            return indice != -1 ? indice : cerca(manoPC, c => true, false);
        }

        public int difende_pc(Carta cartagio, Carta[] manoPC)
        {
            // la carta c del pc prende quando cartagio non vince su c
            int indice = cerca(manoPC, c => c.GetSeme() == cartagio.GetSeme() && !cartagio.CartaVincente(c), true);
            if (indice == -1 && cartagio.GetPuntiCarta() > 0)
                indice = cerca(manoPC, c => c.GetBriscola() && !cartagio.CartaVincente(c), false);
            return indice != -1 ? indice : attacca_pc(manoPC);
        }

        public int ultime_trecarte(int scelta, Carta[] manoGio, Carta[] manoPC)
        {
            List<Carta> gio = manoGio.Where(c => !c.GetGiocata()).ToList();
            List<Carta> pc = manoPC.Where(c => !c.GetGiocata()).ToList();
            int indice = -1, massimo = -1;
            for (int i = 0; i < 3; i++)
            {
                if (manoPC[i].GetGiocata())
                    continue;
                Carta p = manoPC[i];
                int punti = (scelta >= 0) ? presa(manoGio[scelta], p, false, gio, pc)
                                          : gio.Min(g => presa(g, p, true, gio, pc));
                if (punti > massimo)
                {
                    massimo = punti;
                    indice = i;
                }
            }
            return indice;
        }

        // punti che il pc fa nelle mani rimaste, se entrambi giocano al meglio
        private int puntiPC(List<Carta> gio, List<Carta> pc, bool pcApre)
        {
            if (pc.Count == 0)
                return 0;
            if (pcApre)
                return pc.Max(p => gio.Min(g => presa(g, p, true, gio, pc)));
            return gio.Min(g => pc.Max(p => presa(g, p, false, gio, pc)));
        }

        private int presa(Carta g, Carta p, bool pcApre, List<Carta> gio, List<Carta> pc)
        {
            bool vincePC = pcApre ? p.CartaVincente(g) : !g.CartaVincente(p);
            int punti = vincePC ? g.GetPuntiCarta() + p.GetPuntiCarta() : 0;
            return punti + puntiPC(gio.FindAll(c => c != g), pc.FindAll(c => c != p), vincePC);
        }

        // indice della carta non giocata che passa il filtro e vale meno (o piu'), -1 se non c'e'
        private int cerca(Carta[] mano, Func<Carta, bool> filtro, bool piuAlta)
        {
            int indice = -1;
            for (int i = 0; i < mano.Length; i++)
            {
                if (mano[i].GetGiocata() || !filtro(mano[i]))
                    continue;
                if (indice == -1 || (valore(mano[i]) > valore(mano[indice])) == piuAlta)
                    indice = i;
            }
            return indice;
        }

        private int valore(Carta c)
        {
            return c.GetPuntiCarta() * 100 + c.GetForza();
        }
    }
}
