/*
 * Models one card from a number 1 to 40: its block of ten gives the suit, and the remainder gives
 * rank, points, trick strength, display name and image name. The trump and played flags start
 * false and change only through their setters. CartaVincente uses strength, suit and trump flag to
 * decide whether this card beats another.
 */
using System;

namespace Briscola
{
    public class Carta
    {
        private int valore;
        private char seme;
        private bool briscola;
        private string nomeCarta;
        private int puntiCarta;
        private int forzaGioco;
        private string nomeImg;
        private bool carta_giocata;

        public Carta() { }

        public Carta(int val)
        {
            SetGiocata(false);
            SetBriscola(false);
            SetValore(val);
            SetSeme(val);
            SetForza(val);
            // setInfoCarta reads valore through GetValore, so SetValore must run before it.
            setInfoCarta(GetValore(), GetSeme());
            SetPuntiCarta(val);
        }

        public void SetValore(int val)
        {
            valore = val;
        }

        public int GetValore()
        {
            return valore;
        }

        public int GetTipoCarta()
        {
            // Rank comes from the last digit, with 0 meaning 10: 20 gives 10, 27 gives 7.
            int tipo = valore % 10;
            return (tipo != 0) ? tipo : 10;
        }

        public void SetSeme(int i)
        {
            // Values outside 1 to 40 leave seme unchanged.
            if (i > 0 && i <= 10) { seme = 'D'; return; }
            if (i > 10 && i <= 20) { seme = 'B'; return; }
            if (i > 20 && i <= 30) { seme = 'C'; return; }
            if (i > 30 && i <= 40) { seme = 'S'; return; }
        }
        public char GetSeme()
        {
            return seme;
        }

        public void SetBriscola(bool v)
        {
            briscola = v;
        }

        public bool GetBriscola()
        {
            return briscola;
        }

        private void setInfoCarta(int v, char s)
        {
            int valoreCarta = 0;
            String semeCarta = "";
            if (v < 11)
            {
                valoreCarta = v;
                semeCarta = "di denari";
            }
            else if (v > 10 && v <= 20)
            {
                valoreCarta = v - 10;
                semeCarta = "di bastoni";
            }
            else if (v > 20 && v <= 30)
            {
                valoreCarta = v - 20;
                semeCarta = "di coppe";
            }
            else if (v > 30 && v <= 40)
            {
                valoreCarta = v - 30;
                semeCarta = "di spade";
            }
            nomeCarta = ((valoreCarta == 1) ? "asso" : "" + valoreCarta) + " " + semeCarta;
            // For 23 the rank is 3 and the suit text is "di coppe", so the name is "3 di coppe";
            // padding the rank to two digits and adding the capitalised first letter of the suit
            // word gives "_03C", and 10 gives "_10D".
            nomeImg = "00" + valoreCarta;
            nomeImg = "_" + nomeImg.Substring(nomeImg.Length - 2);
            // For values above 40 semeCarta is empty and Substring throws.
            nomeImg += semeCarta.Substring(3, 1).ToUpper();
            System.Console.WriteLine(nomeCarta);
        }

        public string GetNomeCarta()
        {
            return nomeCarta;
        }

        public void SetPuntiCarta(int v)
        {
            int temp = v;
            if (temp <= 10) { temp = v; }
            else if (temp > 10 && temp <= 20) { temp -= 10; }
            else if (temp > 20 && temp <= 30) { temp -= 20; }
            else if (temp > 30 && temp <= 40) { temp -= 30; }

            // Ace 11, three 10, ten 4, nine 3, eight 2, all others 0; 38 reduces to 8 and scores
            // 2.
            switch (temp)
            {
                case 1: puntiCarta = 11; break;
                case 3: puntiCarta = 10; break;
                case 8: puntiCarta = 02; break;
                case 9: puntiCarta = 03; break;
                case 10: puntiCarta = 04; break;
                default: puntiCarta = 00; break;
            }
        }

        public int GetPuntiCarta()
        {
            return puntiCarta;
        }
        public bool CartaVincente(Carta c)//true=carta corrente vince su c
        {
            // Rules are tried in order and the first match returns true; with both non-trump and
            // the same suit the stronger card wins, so a 5 (strength 5) loses to a 3 (strength
            // 13).
            bool vince_c = ( //entrambe senza briscola e stesso seme
                        GetForza() > c.GetForza()
                        && !GetBriscola() && !c.GetBriscola()
                        && GetSeme() == c.GetSeme());
            if (vince_c) {return true;}
            // A trump beats any non-trump; if only c is trump, no rule matches and the result is
            // false.
            vince_c = (//corrente briscola  e c non briscola
                        GetBriscola() && !c.GetBriscola());
            if (vince_c) { return true; }
            vince_c = (//c  e corrente  briscola e forza corrente>forza c
                GetBriscola() && c.GetBriscola() && GetForza() > c.GetForza());
            if (vince_c) { return true; }
            // When neither is trump and the suits differ, the card the method is called on wins
            // whatever its strength.
            vince_c = (//corrente non briscola e c non briscola e semi diversi
            !GetBriscola() && GetSeme() != c.GetSeme() && !c.GetBriscola());
            if (vince_c) { return true; }
            return false;
        }

        public void SetForza(int v)
        {
        int temp = v;
        // Each range reduces the value to its rank 1 to 10, so the later range checks no longer
        // match.
        if (temp < 11) { forzaGioco = temp; }
        if (temp >= 11 && temp <= 20) { temp -= 10; forzaGioco = temp; }
        if (temp > 20 && temp <= 30) { temp -= 20; forzaGioco = temp; }
        if (temp > 30 && temp <= 40) { temp -= 30; forzaGioco = temp; }
        // Ace and three are lifted above the ten, giving the order ace 14, three 13, then 10 down
        // to 2.
        if (temp == 1) forzaGioco = 14;
        if (temp == 3) { forzaGioco = 13; }
        }

        public int GetForza()
        {
            return forzaGioco;
        }
        public string GetNomeImg()
        {
            return nomeImg;
        }
        public void Print()
        {
        }
        public Boolean EqualBrisc(Carta c)
        {
            // Compares suits only; the trump flag is not consulted.
            return seme == c.seme;
        }
        public void SetGiocata(bool b)
        {
            carta_giocata = b;
        }
        public bool GetGiocata()
        {
            return carta_giocata;
        }
    }
}
