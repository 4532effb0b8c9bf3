/*
 * Runs a game of briscola between the user and the PC in a WinForms window, announcing every event
 * through SpeechSynthesizer so it can be played by keyboard and ear or by mouse with silent mode
 * on. The constructor loads settings and arms a timer whose first tick checks for an Italian
 * voice, plays the intro and starts the first game through mainLoop. Within a game, PlayPC plays
 * the PC card and hands over to PlayGio, which enables the player's cards and returns to the
 * message loop. A click or digit key then runs CalcPlayer, which finishes the trick, lets
 * chiPrende score it and refill the hands, and re-enters mainLoop for the next trick. Hands, deck,
 * indicepc, diritto_giocare, fase, scores and the Globals.contaCarte counters read by alg are
 * shared form state, and settings are written back to an ini file on exit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Speech.Synthesis;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Text;
using System.Reflection;

namespace Briscola
{
    public partial class Form1 : Form
    {
        List<int> elenco = new List<int>();     // lista contenente i numeri da 1 a 40 randomizzati
        List<Carta> mazzo = new List<Carta>();  // lista contenente il mazzo delle carte
        Carta[] manoGio = new Carta[3];         // carte del giocatore in mano
        Carta[] manoPC = new Carta[3];          // carte del pc in mano

        int diritto_giocare= 0;                 // 1 per il giocatore e 2 per il pc
        int fase = 0;                           // contatore per le mani

        /// <summary>
        /// Parallel per-slot arrays for the player's three cards (picture box, image name, played
        /// flag), refreshed from manoGio and passed together to graf.mostraManoGio.
        /// </summary>
        PictureBox[] gioPbs = new PictureBox[3];
        string[] gioGifs= new string[3];
        bool[] gioIsPlayed= new bool[3];

        /// <summary>
        /// Per-slot state of the PC hand; only the played flags are kept, because graf.mostramanoPC
        /// receives no card images for the PC.
        /// </summary>
        PictureBox[] pcPbs = new PictureBox[3];
        bool[] pcIsPlayed = new bool[3];

        /// <summary>
        /// Flipped at the start of every new game, so the first game is led by the opposite of the
        /// random value picked in the constructor, and later games alternate.
        /// </summary>
        int who_starts = 0; // 0 pc starts, 1 player

        grafica graf = new grafica();
        algo alg = new algo();
        /// <summary>
        /// clipQueue is emptied and refilled by each loadAndPlayClip call, so it holds one clip at
        /// a time; stClipQueue holds multi-clip lists (intro, help, hand) that sayList reads one
        /// item per clip.
        /// </summary>
        Queue<String> clipQueue = new Queue<String>();
        Queue<String> stClipQueue = new Queue<String>();

        /// <summary>
        /// stopPlaying is set by the Control key while isStoppable is true; playM and sayList check
        /// it to drop pending clips, and both reset it once they finish.
        /// </summary>
        bool stopPlaying = false;
        bool isStoppable = false;
        SpeechSynthesizer synth = new SpeechSynthesizer();

        /// <summary>
        /// When false, ProcessCmdKey swallows every key except Control, Ctrl+N and Ctrl+Q, so cards
        /// cannot be played while the PC is moving or a list is being read.
        /// </summary>
        bool userInputAllowed = false;

        int puntiGio;
        int puntiPC;
        string AppPath;
        string ConfigFileName;
        /// <summary>
        /// Index in manoPC of the card the PC played in the current trick; set by PlayPC or
        /// CalcPlayer and read by chiPrende and by Ctrl+G.
        /// </summary>
        int indicepc;
        Carta briscolaSulTavolo;
        System.Media.SoundPlayer audio;

        /// <summary>
        /// NUOVA and STATO_NEWGAME share the value 1, so mainLoop(STATO_NEWGAME) runs the case
        /// labelled NUOVA.
        /// </summary>
        const int NUOVA = 1;
        const int USCITA = 2;
        const int STATO_NEWGAME = 1;
        const int STATO_MANO = 2;

        const int IS_PLAYER = 1;
        const int IS_PC = 2;

        const string INI_SILENT = "SILENT";
        const string INI_SKIPINTRO = "SKIPINTRO";

        public Form1()
        {
            InitializeComponent();

	    // Closing the window goes through quitApp, so settings are saved and the process exits
	    // whichever way the user leaves.
	    Closing += new System.ComponentModel.CancelEventHandler(Window_Closing);

            AppPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
	        ConfigFileName = AppPath + "\\briscolaConfig.ini";
                 
    	    // Each line is KEY=value; a missing file, an unreadable file, an unknown key or an
    	    // unparsable value leaves the designer default in place. Boolean.Parse ignores case,
    	    // so the "True"/"False" written by quitApp read back correctly.
    	    if (System.IO.File.Exists(ConfigFileName)) {
    		    string[] lines = new string[0];
		        try {
    		        lines = System.IO.File.ReadAllLines(ConfigFileName, System.Text.Encoding.UTF8);
    		    } catch {
                    // Nothing to do
    		    }

    		    foreach (string line in lines) {
    			    string[] fields = line.Split('=');

    			    // Lines with no '=' or more than one '=' give a field count other than 2 and
    			    // are skipped.
    			    if (fields.Length == 2) {
    			    switch (fields[0]) {
    				    case INI_SILENT:
    					    try {
    						    silentCB.Checked = Boolean.Parse(fields[1]);
    					    } catch {
    					    }
    					    break;
    				    case INI_SKIPINTRO:
    					    try {
    						    skipIntroCB.Checked = Boolean.Parse(fields[1]);
    					    } catch {
    					    }
    					    break;
    				    }
    			    }
    		    }
    	    }

            // Controls.Find searches nested controls, which is needed because the card boxes sit
            // inside panel1; index i maps to PlayerPb(i+1) and PCPb(i+1).
            for (int i = 0; i < 3; i++) {
                gioPbs[i] = (PictureBox) this.Controls.Find("PlayerPb" + (i + 1), true)[0];
                pcPbs[i] = (PictureBox) this.Controls.Find("PCPb" + (i + 1), true)[0];
            }

            PlayerPb1.Enabled = PlayerPb2.Enabled = PlayerPb3.Enabled = false;
            // One shared generator seeded from a fresh Guid hash; MescolaElenco uses it, and
            // who_starts gets 0 or 1 from Next(100) % 2.
            Globals.rand = new Random(Guid.NewGuid().GetHashCode());
            who_starts = Globals.rand.Next(100) % 2;

            // The timer fires once about 100 ms after construction; its handler stops and disposes
            // it, so the game setup runs after the form is shown rather than inside the
            // constructor.
            timerStart.Interval = 100;
            timerStart.Enabled = true;
            timerStart.Start();
        }
        private void mainLoop(int newState)
        {
            switch (newState)
            {
                case NUOVA:
                    userInputAllowed = false;

                    PuntiGiocatoreLbl.Text = "Punti Giocatore: -";
                    PuntiPClbl.Text = "Punti PC: -";

                    Console.WriteLine("Inizio partita");
                    graf.avviaGrafica(CartaGioPb, CartaPCPb);
                    MazzoPb.BorderStyle = BriscolaPb.BorderStyle = BorderStyle.None;

                    fase = 0;
                    puntiGio=0;
                    puntiPC = 0;

                    ++fase;
                    Console.WriteLine("mano di gioco " + fase);
                    // With who_starts 1 from the constructor, the first game gets 0 here and the
                    // PC leads; the next new game gets 1 and the player leads.
                    who_starts = 1 - who_starts;
                    diritto_giocare = who_starts == 0 ? IS_PC : IS_PLAYER;

                    Console.WriteLine("Mescolo il mazzo");
                    loadAndPlayClip("Mescolo mazzo");
                    MescolaElenco(elenco);

                    FormaMazzo(elenco, mazzo);
                    graf.mostraMazzo(MazzoPb, "Mazzo");

                    // FormaMazzo builds mazzo[0] first and the deals below always take from the
                    // end, so this face-up briscola is the very last card drawn.
                    briscolaSulTavolo = mazzo[0];
                    Console.WriteLine("Briscola sul tavolo");

                    alg.print_carta_estesa(briscolaSulTavolo.GetNomeCarta());
                    graf.mostraBriscola(BriscolaPb, briscolaSulTavolo.GetNomeImg());
                    // Clears all 27 counters used by GestisciConta (indices 0 to 26) so the count
                    // restarts with each game.
                    for (int i = 0; i < 27 ; ++i)
                        Globals.contaCarte[i] = 0;

                    Console.WriteLine("Distribuisco carte prima a te");
                    for (int i = 0; i < 3; i++) {
                        manoGio[i] = mazzo[mazzo.Count - 1];
                        mazzo.RemoveAt(mazzo.Count - 1);
                    }

                    for (int i = 0; i < 3; i++)
                    {
                        gioGifs[i] = manoGio[i].GetNomeImg();
                        gioIsPlayed[i] = manoGio[i].GetGiocata();
                    }
                    graf.mostraManoGio(gioPbs, gioGifs, gioIsPlayed);

                    Console.WriteLine("Distribuisco tre carte al pc");
                    
                    for (int i = 0; i < 3; i++) {
                        pcIsPlayed[i] = false;
                    }
                    graf.mostramanoPC(pcPbs, pcIsPlayed);
                    for (int i = 0; i < 3; i++)
                    {
                        manoPC[i] = mazzo[mazzo.Count - 1];
                        mazzo.RemoveAt(mazzo.Count - 1);
                        // contaCarte[2] is raised for each briscola the PC draws and lowered each
                        // time the PC plays one, so it tracks the briscole currently in the PC
                        // hand.
                        if (manoPC[i].GetBriscola())
                            ++Globals.contaCarte[2];
                    }

                    // The six dealt cards are included in the total counter, which is why later
                    // checks subtract 6 to get the number of cards played.
                    Globals.contaCarte[0] = 6; // carte distribuite
                    loadAndPlayClip("Briscola sul tavolo " + briscolaSulTavolo.GetNomeCarta());
                    sayYourCards(false);

                    // When the player leads, control returns to the message loop after PlayGio;
                    // when the PC leads, PlayPC plays its card and then calls PlayGio itself.
                    if (diritto_giocare == IS_PLAYER)
                        PlayGio();
                    else
                    {
                        loadAndPlayClip("Tocca al PC");
                        PlayPC();
                    }
                    break;

                case STATO_MANO:
                    // Captured points are compared with 120, the total checked for the whole deck;
                    // for example 70 and 50 end the game, while 70 and 40 go on to the next trick.
                    if (puntiGio + puntiPC != 120)
                    {
                        // fase counts tricks starting from 1 in the new-game case; chiPrende uses
                        // 16 and 17 to detect the last draws.
                        fase++;
                        if (diritto_giocare == IS_PLAYER)
                            PlayGio();
                        else
                            PlayPC();
                    }

                    else
                    {
                        sayScore();
                        string endMessage = "";
                        // Exactly one of the three comparisons holds, so endMessage is always set
                        // before being shown.
                        if(puntiGio>puntiPC) {
                            loadAndPlayClip("Vinci tu!");
                            endMessage =  "Vinci tu!";
                        }

                        if(puntiGio<puntiPC) {
                            loadAndPlayClip("Vince il PC!");
                            endMessage = "Vittoria del PC";
                        }
                        
                        if(puntiGio==puntiPC) {
                            loadAndPlayClip("Patta");
                            endMessage = "Patta";
                        }

                        if (!silentCB.Checked) {
                            MessageBox.Show(endMessage);
                        }

                        allowUserInput(true); // Just to advise the user that he can press a key
                    }

                    break;
            }
        }
        public static void PrintTest(List<int> m)
        {
            foreach (int m1 in m)
            Console.WriteLine("valore " + m1);
        }
        /// <summary>
        /// Pops all 40 numbers from the end of m1, so mazzo[0] is made from m1's last value. That
        /// first card is marked briscola, and every later card for which sottoBriscola.EqualBrisc
        /// returns true is marked too. m1 must hold at least 40 entries, otherwise indexing fails;
        /// it is empty afterwards.
        /// </summary>
        public static void FormaMazzo(List<int>m1, List<Carta> m2) {
            m2.Clear();
            int numero=0;
            // Built from the same value as the first card, so it serves as the reference for
            // matching the remaining briscole.
            Carta sottoBriscola = new Carta(m1[m1.Count-1]);
            sottoBriscola.SetBriscola(true);
            for (int i = 1; i <= 40; ++i)
            {
                numero = m1[m1.Count - 1];
                Carta carta = new Carta(numero);
                if (i == 1)
                    carta.SetBriscola(true);
                if (i > 1 && sottoBriscola.EqualBrisc(carta))
                    carta.SetBriscola(true);
                m2.Add(carta);
                m1.RemoveAt(m1.Count - 1);
            }
            m1.Clear(); // Now m1, original list 1 to 40, is empty
        }
        /// <summary>
        /// Records a played card in Globals.contaCarte: the code's last character selects a
        /// per-suit counter (23 to 26), index 0 counts all cards, and index 1 counts briscole.
        /// Exact codes of aces, threes, tens, nines and eights set a flag from 3 to 22, e.g. "10D"
        /// raises [26], raises [0] and sets [14] to 1. Codes not listed only update the counters.
        /// </summary>
        private void GestisciConta(String codiceCarta, bool b)
        {
            if (codiceCarta[codiceCarta.Length - 1] == 'B') // Bastoni
                ++Globals.contaCarte[23];

            if (codiceCarta[codiceCarta.Length - 1] == 'S') // Spade
                ++Globals.contaCarte[24];

            if (codiceCarta[codiceCarta.Length - 1] == 'C') // Coppe
                ++Globals.contaCarte[25];

            if (codiceCarta[codiceCarta.Length - 1] == 'D') // Denari
                ++Globals.contaCarte[26];

            ++Globals.contaCarte[0]; // Obiettivo contare tutte le carte 
            if (b)
                ++Globals.contaCarte[1]; // Obiettivo contare 10 briscole

            if (codiceCarta == "1B")
                Globals.contaCarte[3] = 1;
            if (codiceCarta == "1S")
                Globals.contaCarte[4] = 1;
            if (codiceCarta == "1C")
                Globals.contaCarte[5] = 1;
            if (codiceCarta == "1D")
                Globals.contaCarte[6] = 1;

            if (codiceCarta == "3B")
                Globals.contaCarte[7] = 1;
            if (codiceCarta == "3S")
                Globals.contaCarte[8] = 1;
            if (codiceCarta == "3C")
                Globals.contaCarte[9] = 1;
            if (codiceCarta == "3D")
                Globals.contaCarte[10] = 1;

            if (codiceCarta == "10B")
                Globals.contaCarte[11] = 1;
            if (codiceCarta == "10S")
                Globals.contaCarte[12] = 1;
            if (codiceCarta == "10C")
                Globals.contaCarte[13] = 1;
            if (codiceCarta == "10D")
                Globals.contaCarte[14] = 1;

            if (codiceCarta == "9B")
                Globals.contaCarte[15] = 1;
            if (codiceCarta == "9S")
                Globals.contaCarte[16] = 1;
            if (codiceCarta == "9C")
                Globals.contaCarte[17] = 1;
            if (codiceCarta == "9D")
                Globals.contaCarte[18] = 1;

            if (codiceCarta == "8B")
                Globals.contaCarte[19] = 1;
            if (codiceCarta == "8S")
                Globals.contaCarte[20] = 1;
            if (codiceCarta == "8C")
                Globals.contaCarte[21] = 1;
            if (codiceCarta == "8D")
                Globals.contaCarte[22] = 1;
        }

        /// <summary>
        /// Prints the suit name for a suit letter; any other character prints nothing.
        /// </summary>
        private void print_seme_esteso(char s)
        {
            switch (s)
            {
                case 'B':
                    Console.WriteLine("seme bastoni");
                    break;
                case 'S':
                    Console.WriteLine("seme spade");
                    break;
                case 'C':
                    Console.WriteLine("seme coppe");
                    break;
                case 'D':
                    Console.WriteLine("seme denari");
                    break;
            }
        }
        private void Swap(int[] V, int i, int j) { 
            //metodo per lo scambio delle posizioni di due elementi di un array
            int tmp = V[i];
            V[i] = V[j];
            V[j] = tmp;
        }

        // Method used to randomize cards
        private void MescolaElenco(List<int> m)
        {
            // Starts from 1..40 and performs only swaps, so the result is always a permutation of
            // 1..40 with no duplicates or gaps.
            int[] elenco_numeri = new int[40]; // temporary list containing the set of cards as numbers randomized below
            m.Clear();

            int indice1, indice2;

            for (int i = 0; i < 40; ++i)
                elenco_numeri[i] = i + 1; // original set of cards 1..40

            // Let's randomize!
            int rounds = Globals.rand.Next(7,18);
            // Next(7,18) excludes 18, giving 7 to 17 passes, each doing two random swaps per
            // position.
            for (int a1 = 1; a1 <= rounds; ++a1)
            for (int i = 0; i < 40; ++i) {
                indice1 = Globals.rand.Next(40); // get a random index between 0 and 39
                indice2 = i;

                Swap(elenco_numeri, indice1, indice2);
                indice1 = Globals.rand.Next(40);
                // For i of 37 or more, i+3 would leave the array, so i/2 is used: i=37 gives 18,
                // and 38 or 39 give 19.
                indice2 = i + 3 <= 39 ? i + 3 : i / 2; // Sup. Limit: 39 because array is 0..39

                Swap(elenco_numeri, indice1, indice2);
            }
            // End of randomizing

            // saving randomized cards in temporary vector
            foreach (int a2 in elenco_numeri) {
                m.Add(a2);
            }
        }
        
        private void PlayerPb1_Click(object sender, EventArgs e)
        {
            CalcPlayer(0, PlayerPb1);
        }

        private void PlayerPb2_Click(object sender, EventArgs e)
        {
            CalcPlayer(1, PlayerPb2);
        }

        private void PlayerPb3_Click(object sender, EventArgs e)
        {
            CalcPlayer(2, PlayerPb3);
        }

        /// <summary>
        /// scelta is the 0-based slot of the card the player chose. If the player leads, the PC
        /// answers here; if the PC led, its card is already on the table from PlayPC. chiPrende
        /// then decides the trick and returns who leads next, and mainLoop carries on.
        /// </summary>
        private void CalcPlayer(int scelta, PictureBox pb)
        {
            // Blocks digit keys right away so a second key press cannot play another card while
            // this trick is resolved.
            allowUserInput(false);

            Carta cartagio = manoGio[scelta]; // carta giocata
            manoGio[scelta].SetGiocata(true);

            // rimuovo immagine e evidenzio scelta
            pb.Image = null;
            PlayerPb1.Enabled = PlayerPb2.Enabled = PlayerPb3.Enabled = false;
            PlayerPb1.BorderStyle = PlayerPb2.BorderStyle = PlayerPb3.BorderStyle = BorderStyle.None; //evidenziazione che il player non può giocare

            graf.mostraCartaGio(CartaGioPb, cartagio.GetNomeImg());

            // The pause lets the player's card stay visible; sleepThread pumps events first so the
            // card is drawn before the thread sleeps.
            if (!silentCB.Checked)
                sleepThread(1000); // Wait a second at least

            Console.WriteLine("Hai giocato");
            loadAndPlayClip("Hai giocato " + cartagio.GetNomeCarta());

            if (cartagio.GetBriscola())
            {
                Console.WriteLine("giocata una briscola\n");
                loadAndPlayClip("Giocata briscola");
            }
            GestisciConta(cartagio.GetTipoCarta() + "" + cartagio.GetSeme(), cartagio.GetBriscola());

            if (diritto_giocare == IS_PLAYER)
            {
                // alg.isUltimeTre switches the PC to ultime_trecarte, which is given the player's
                // slot and both hands; otherwise difende_pc answers the card just played.
                if (alg.isUltimeTre())
                {
                    indicepc = alg.ultime_trecarte(scelta, manoGio, manoPC);
                }
                else
                {
                    indicepc = alg.difende_pc(cartagio, manoPC);
                }

                Console.WriteLine("The PC plays");
                alg.print_carta_estesa(manoPC[indicepc].GetNomeCarta());

                if (manoPC[indicepc].GetBriscola())
                {
                    Console.WriteLine("giocata una briscola\n");
                }

                manoPC[indicepc].SetGiocata(true);

                // Played flags are copied from manoPC so graf.mostramanoPC updates the PC hand
                // after its card leaves.
                for (int i = 0; i < 3; i++) {
                    pcIsPlayed[i] = manoPC[i].GetGiocata();
                }
                graf.mostramanoPC(pcPbs, pcIsPlayed);

                graf.mostraCartaPC(CartaPCPb, manoPC[indicepc].GetNomeImg());
                loadAndPlayClip("PC gioca " + manoPC[indicepc].GetNomeCarta());

                if (manoPC[indicepc].GetBriscola())
                {
                    Globals.contaCarte[2] = Globals.contaCarte[2] - 1;
                    loadAndPlayClip("Giocata briscola");
                }

                GestisciConta(manoPC[indicepc].GetTipoCarta() + "" + manoPC[indicepc].GetSeme(), manoPC[indicepc].GetBriscola());
            }

            diritto_giocare = chiPrende(cartagio, scelta);
            mainLoop(STATO_MANO);
        }

        /// <summary>
        /// Enables and raises the border only on boxes that still show a card, then opens input;
        /// slots cleared in CalcPlayer stay disabled.
        /// </summary>
        private void PlayGio()
        {
            PlayerPb1.Enabled = PlayerPb2.Enabled = PlayerPb3.Enabled = false;
            PlayerPb1.BorderStyle = PlayerPb2.BorderStyle = PlayerPb3.BorderStyle = BorderStyle.None; //evidenziazione che il player non può giocare

            // Enabled the cards of the Player
            if (PlayerPb1.Image != null)
                {PlayerPb1.Enabled = true;
                PlayerPb1.BorderStyle = BorderStyle.Fixed3D;}
            if (PlayerPb2.Image != null)
                {PlayerPb2.Enabled = true;
                PlayerPb2.BorderStyle = BorderStyle.Fixed3D;}
            if (PlayerPb3.Image != null)
                {PlayerPb3.Enabled = true;
                PlayerPb3.BorderStyle = BorderStyle.Fixed3D;}
	
            loadAndPlayClip("Tocca a te");
            allowUserInput(true);
        }

        private void PlayPC()
        {
            PlayerPb1.Enabled = PlayerPb2.Enabled = PlayerPb3.Enabled = false;
            PlayerPb1.BorderStyle = PlayerPb2.BorderStyle = PlayerPb3.BorderStyle = BorderStyle.None; // PC plays, no cards enabled

            // Choosing card of PC
            if (alg.isUltimeTre())
                indicepc = alg.ultime_trecarte(-1, manoGio, manoPC);
            else
                indicepc = alg.attacca_pc(manoPC);
    
            Console.WriteLine("PC gioca");
            alg.print_carta_estesa(manoPC[indicepc].GetNomeCarta());
            manoPC[indicepc].SetGiocata(true);

            for (int i = 0; i < 3; i++) {
                pcIsPlayed[i] = manoPC[i].GetGiocata();
            }
            graf.mostramanoPC(pcPbs, pcIsPlayed);

            graf.mostraCartaPC(CartaPCPb, manoPC[indicepc].GetNomeImg());

            loadAndPlayClip("PC gioca " + manoPC[indicepc].GetNomeCarta());
            if (manoPC[indicepc].GetBriscola())
            {
                Globals.contaCarte[2] = Globals.contaCarte[2] - 1;
                loadAndPlayClip("Giocata briscola");
            }

            GestisciConta(manoPC[indicepc].GetTipoCarta() + "" + manoPC[indicepc].GetSeme(), manoPC[indicepc].GetBriscola());
            // After the PC leads, the turn passes to the player, and the trick completes later in
            // CalcPlayer.
            PlayGio();
        }

        /// <summary>
        /// CartaVincente is always called on the leading card with the following card as argument,
        /// so the code treats the lead as the comparison base. The winner's points are added, the
        /// winner draws first, then the loser, and all hands and labels are redrawn. Returns
        /// IS_PLAYER or IS_PC, which becomes the new diritto_giocare.
        /// </summary>
        private int chiPrende(Carta cartagio, int scelta)
        {
            int ris =0;

            // Who wins the card
            if (diritto_giocare == IS_PLAYER)
            {
                if (cartagio.CartaVincente(manoPC[indicepc])) // player wins
                {
                    ris = IS_PLAYER;
                    CartaGioPb.BorderStyle = BorderStyle.Fixed3D;
                    loadAndPlayClip("Prendi tu");
                }
                else // PC
                {
                    ris = IS_PC;
                    CartaPCPb.BorderStyle = BorderStyle.Fixed3D;
                    loadAndPlayClip("Prende PC");
                }
            }

            else // pc plays first
            {
                if (manoPC[indicepc].CartaVincente(cartagio)) // pc wins
                {
                    ris = IS_PC;
                    CartaPCPb.BorderStyle = BorderStyle.Fixed3D;
                    loadAndPlayClip("Prende PC");
                }
                else // player wins
                {
                    ris = IS_PLAYER;
                    CartaGioPb.BorderStyle = BorderStyle.Fixed3D;
                    loadAndPlayClip("Prendi tu");
                }
            }

            // Cards should stay on table for a while
            if (!silentCB.Checked)
                sleepThread(2000);

            // Clear borders
            CartaPCPb.BorderStyle = CartaGioPb.BorderStyle = BorderStyle.None;

            // Let's check who wins the cards
            if (ris == IS_PLAYER)
            {
                Console.WriteLine("Ti ricordo le carte che hai giocato: ");
                alg.print_carta_estesa(cartagio.GetNomeCarta());
                alg.print_carta_estesa(manoPC[indicepc].GetNomeCarta());
                Console.WriteLine("Le carte sul tavolo sono tue!");
                puntiGio = puntiGio + cartagio.GetPuntiCarta() + manoPC[indicepc].GetPuntiCarta();
                // Both draws happen only while cards remain; afterwards the played slot keeps its
                // card flagged as played, so it shows as empty.
                if (mazzo.Count > 0)
                {
                    // Player pescaggio
                    Console.WriteLine("Giocatore pesca carta");
                    manoGio[scelta] = mazzo[mazzo.Count - 1];
                    mazzo.RemoveAt(mazzo.Count - 1);

                    // PC pesca
                    Console.WriteLine("PC pesca carta");
                    graf.mostraPescaPC(BriscolaPb, MazzoPb);
                    manoPC[indicepc] = mazzo[mazzo.Count - 1];
                    mazzo.RemoveAt(mazzo.Count - 1);

                    // contaCarte[0] minus the 6 dealt cards is the number played; it equals 34
                    // only after trick 17, when the deck runs out (6 + 17×2 = 40). Drawing second,
                    // the PC then takes mazzo[0], the face-up briscola.
                    if ((mazzo.Count == 0) && (Globals.contaCarte[0] - 6 == 34))
                    {
                        Console.WriteLine("il pc ha pescato l'ultima briscola da terra\n");
                        MazzoPb.BorderStyle = BriscolaPb.BorderStyle = BorderStyle.None;
                        loadAndPlayClip("PC prende briscola da terra");
                        alg.print_carta_estesa(manoPC[indicepc].GetNomeCarta());
                    }
                    if (manoPC[indicepc].GetBriscola())
                        ++Globals.contaCarte[2];
                }

                // Now let's save pc cards
                for (int i = 0; i < 3; i++) {
                    pcIsPlayed[i] = manoPC[i].GetGiocata();
                }
                graf.mostramanoPC(pcPbs, pcIsPlayed);

                if (Globals.contaCarte[0] - 6 < 40)
                    Console.WriteLine("Tocca a te aprire il gioco");
            }
            else // pc wins
            {
                Console.WriteLine("Ricordo le carte appena giocate:");

                alg.print_carta_estesa(manoPC[indicepc].GetNomeCarta());
                alg.print_carta_estesa(cartagio.GetNomeCarta());

                Console.WriteLine("Il pc prende le carte da terra");
                puntiPC = puntiPC + cartagio.GetPuntiCarta() + manoPC[indicepc].GetPuntiCarta();

                if (mazzo.Count > 0)
                {
                    // PC pesca
                    Console.WriteLine("Il PC pesca la carta");
                    graf.mostraPescaPC(BriscolaPb, MazzoPb);
                    manoPC[indicepc] = mazzo[mazzo.Count - 1];
                    mazzo.RemoveAt(mazzo.Count - 1);
                    if (manoPC[indicepc].GetBriscola())
                        ++Globals.contaCarte[2];

                    // Player pescaggio
                    Console.WriteLine("Ora tocca a te pescare la carta dal mazzo");
                    manoGio[scelta] = mazzo[mazzo.Count - 1];
                    mazzo.RemoveAt(mazzo.Count - 1);
                }

                // In this branch the player draws second, so on trick 17 the player receives the
                // face-up briscola.
                if ((mazzo.Count == 0) && (Globals.contaCarte[0] - 6 == 34))
                {
                    MazzoPb.BorderStyle = BriscolaPb.BorderStyle = BorderStyle.None;
                    Console.WriteLine("Il giocatore ha preso l'ultima briscola da terra");
                    loadAndPlayClip("Tu prendi briscola da terra");
                    alg.print_carta_estesa(manoGio[scelta].GetNomeCarta());
                }

                if (Globals.contaCarte[0] - 6 < 40)
                    Console.WriteLine("The PC opens the game");
            }

            Console.WriteLine("Aggiornamento punteggio");
            Console.WriteLine("Punti giocatore" + puntiGio);
            Console.WriteLine("Punti PC" + puntiPC);

	    for (int i = 0; i < 3; i++) {
                pcIsPlayed[i] = manoPC[i].GetGiocata();
            }
            graf.mostramanoPC(pcPbs, pcIsPlayed);

            PuntiGiocatoreLbl.Text = "Punti Giocatore: " + puntiGio;
            PuntiPClbl.Text = "Punti PC: " + puntiPC;

            graf.mostraPresa(CartaGioPb, CartaPCPb);
            for (int i = 0; i < 3; i++) {
                pcIsPlayed[i] = manoPC[i].GetGiocata();
            }
            graf.mostramanoPC(pcPbs, pcIsPlayed);

	    for (int i = 0; i < 3; i++)
            {
                gioGifs[i] = manoGio[i].GetNomeImg();
                gioIsPlayed[i] = manoGio[i].GetGiocata();
            }

            graf.mostraManoGio(gioPbs, gioGifs, gioIsPlayed);
           
            // After trick 16, 6 + 16×2 = 38 cards have left the deck, leaving two: one covered
            // card and the face-up briscola, so the deck image changes and both boxes get a
            // border.
            if (fase == 16)
            {
                loadAndPlayClip("Ultime 2 carte");
                graf.mostraMazzo(MazzoPb, "Dorso1");
                MazzoPb.BorderStyle = BriscolaPb.BorderStyle = BorderStyle.Fixed3D;
            }

            // A drawn card is announced while the deck is not empty; on trick 17 this covers the
            // player drawing first, while the player's draw after a PC win is the briscola already
            // announced above.
            if (mazzo.Count > 0 || (fase == 17 && ris == IS_PLAYER))
            {
                loadAndPlayClip("Hai pescato " + manoGio[scelta].GetNomeCarta());
            }

            return ris;
        }

        /// <summary>
        /// Both exception handling and the empty-name check fall back to silent mode with the
        /// checkbox locked, so without an it-IT voice the game can only be played visually.
        /// </summary>
        private void timerStart_Tick(object sender, EventArgs e)
        {
            timerStart.Stop();
            timerStart.Dispose();
            string italianVoice = "";

            try {
                foreach(var v in synth.GetInstalledVoices())
                {
                    var vi = v.VoiceInfo;
                    Console.WriteLine(vi.Name);
                    Console.WriteLine(vi.Culture.Name);
                    if (vi.Culture.Name == "it-IT")
                        italianVoice = vi.Name;
                }
            } catch {
                // Here we're catching all exceptions.
                playSound("italianSynthNeeded", 6800);
                silentCB.Checked = true;
                silentCB.Enabled = false;
            }

            if (italianVoice == "") {
                playSound("italianSynthNeeded", 6800);
                silentCB.Checked = true;
                silentCB.Enabled = false;
            }

            // SelectVoice with an empty name is wrapped in a try, so failing to select a voice
            // leaves the default voice and the game still starts.
            try {
                synth.SelectVoice(italianVoice);
                synth.SetOutputToDefaultAudioDevice();
            } catch {
                // Nothing to do here.
            }

            if (!skipIntroCB.Checked) {
                if (!silentCB.Checked)
                {
                    isStoppable = true;
                    stClipQueue.Clear();
                    stClipQueue.Enqueue("Gioco della briscola con giocatore singol contro PC");
                    stClipQueue.Enqueue("E' possibile interrompere questa intro premendo Control");
                    stClipQueue.Enqueue("Si può giocare in modalità per vedenti (uso di mouse e modalità silenziata) o non vedenti (da tastiera e modalità non silenziata)");
                    stClipQueue.Enqueue("Control ACCA per help");
                    // Spoken intro that Control can cut short; in silent mode a dialog is shown
                    // instead, and answering No turns on skipIntroCB.
                    sayList(true);
                }
                else
                {
                    messageForm mf = new messageForm(0);
                    DialogResult risultato = mf.ShowDialog();
                    skipIntroCB.Checked = risultato == DialogResult.No;
                }
            }
            mainLoop(STATO_NEWGAME);
        }

        /// <summary>
        /// Reads the player's three slots in order, saying "vuoto" for a played slot, e.g. "Le tue
        /// carte", then three names or placeholders.
        /// </summary>
        private void sayYourCards(bool CanBeStopped)
        {
            isStoppable = CanBeStopped;
            stClipQueue.Clear();
            stClipQueue.Enqueue("Le tue carte");
	        for (int i = 0; i < 3; i++)
            	    if (manoGio[i].GetGiocata())
                        stClipQueue.Enqueue("vuoto");
                    else
                        stClipQueue.Enqueue(manoGio[i].GetNomeCarta());

            sayList(CanBeStopped);
        }

        private void sayScore()
        {
            loadAndPlayClip("Tuo punteggio " + puntiGio);
            loadAndPlayClip("Punteggio PC" + puntiPC);
        }

        // Dealing with synch problems
        private void sleepThread(int duration)
        {
            Application.DoEvents();
            Thread.Sleep(duration); // Sleep a while
            Application.DoEvents();
        }

        private void newGame()
        {
            loadAndPlayClip("Nuovo gioco");
            mainLoop(STATO_NEWGAME);
            return;
        }

        /// <summary>
        /// Order matters: Control, Ctrl+N and Ctrl+Q are handled before the userInputAllowed gate,
        /// so they work during speech and PC moves; every other key is swallowed while input is
        /// blocked. The method returns true for every key, so no key reaches the form's controls.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int num;

            // Pressing Control alone arrives as ControlKey with the Control modifier; it only
            // requests a stop while a stoppable list is playing.
            if (keyData == (Keys.ControlKey | Keys.Control)) // Control
            {
                if (isStoppable)
                    stopPlaying = true;
                return true;
            } else if (keyData == (Keys.N | Keys.Control)) { // Control N
                // Sets the stop flag and cancels async speech so a running list ends, then clears
                // both flags before newGame, because playM drops every clip while stopPlaying is
                // true.
                isStoppable = true;
                stopPlaying = true;
                Application.DoEvents(); // let me stop playing
                try {
                    synth.SpeakAsyncCancelAll();
                } catch {
                }
                Application.DoEvents(); // let the flag---stopPlaying---being read
                isStoppable = false;
                stopPlaying = false;
                SendKeys.Flush(); // Let's clear the stream
                newGame();
                return true;
            } else if (keyData == (Keys.Q | Keys.Control)) { // Control Q
                quitApp();
                return true;
            } else if (!userInputAllowed) { // No user input allowed, to allow to stop
                SendKeys.Flush();
                return true;
            } else if (keyData == (Keys.G | Keys.Control)) { // V Control G
                if (CartaPCPb.Image == null)
                    loadAndPlayClip("PC non ha giocato");
                else
                    loadAndPlayClip("Carta giocata da PC " + manoPC[indicepc].GetNomeCarta());
                return true;
            } else if (keyData == (Keys.H | Keys.Control)) { // V Control H
                myHelp();
                return true;
            } else if (keyData == (Keys.S | Keys.Control)) { // V Control S
                if (silentCB.Enabled) {
                    if (silentCB.Checked) {
                        silentCB.Checked = false;
                        loadAndPlayClip("Modalità silenziosa disattivata");    
                    }
                    else {
                        loadAndPlayClip("Modalità silenziosa attivata");
                        silentCB.Checked = true;
                    }
                }
                return true;
            } else if (keyData == (Keys.K | Keys.Control)) { // V Control K
                skipIntroCB.Checked = !skipIntroCB.Checked;
                if (skipIntroCB.Checked)
                    loadAndPlayClip("Intro disattivata");
                else
                    loadAndPlayClip("Intro attivata");
                return true;
            } else if (keyData == (Keys.V | Keys.Control)) { // V Control V
                viewVersion();
                return true;
            } else if (keyData == (Keys.B | Keys.Control)) { // V Control B
                loadAndPlayClip("Briscola sul tavolo: " + briscolaSulTavolo.GetNomeCarta());
                return true;
            } else if (keyData == (Keys.C | Keys.Control)) { // V Control C
                sayYourCards(true);
                return true;
            } else if (keyData == (Keys.P | Keys.Control)) { // V Control P
                sayScore();
                return true;
            } else {
    			// NumPad1 to NumPad3 are mapped onto D1 to D3, e.g. NumPad2 gives 98 - 96 + 48 =
    			// 50, which is D2; it then finds PlayerPb2 and plays slot 1. Digits pressed with a
    			// modifier never fall in D1 to D3 and are ignored.
    			num = (int)keyData;
    		    if ((int)keyData >= (int)Keys.NumPad1 && (int)keyData <= (int)Keys.NumPad3)
    			    num = num - (int)Keys.NumPad0 + (int)Keys.D0;

    		    if (num >= (int)Keys.D1 && num <= (int)Keys.D3) {
    			    PictureBox pb =  (PictureBox) this.Controls.Find("PlayerPb" + (num - (int)Keys.D0), true)[0];
    			    // A slot whose card was already played has no image, so it gets the error
    			    // sound and the turn stays open.
    			    if (pb.Image == null) {
    				    showError();
    				    return true;
    			    }
    			    CalcPlayer(num - (int)Keys.D1, pb);
    		    }

                return true;
            }
        }

        private void nuovoGiocoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newGame();
        }

        private void esciToolStripMenuItem_Click(object sender, EventArgs e)
        {
            quitApp();
        }

        private void aiutoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            visualHelp();
        }

        private void versioneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            visualVersion();
        }

        // View's methods
        private void viewVersion()
        {
            if (silentCB.Checked) {
                visualVersion();
            } else {
                // Builds a spoken string from the window title and the entry assembly version,
                // e.g. version 1.2 gives "...versione 1punto2".
                string sVersion = this.Text + " di Mario Rossi e Paolo Bianchi. versione ";
                Version v;
                v = Assembly.GetEntryAssembly().GetName().Version; //file version
                sVersion += v.Major + "punto";
                sVersion += v.Minor;
                loadAndPlayClip(sVersion);
            }
        }

        private void visualVersion()
        {
            versionForm vf = new versionForm();
            vf.ShowDialog();
        }
        private void myHelp()
        {
            if (silentCB.Checked) {
                visualHelp();
            } else {
                isStoppable = true;
                stClipQueue.Clear();
                stClipQueue.Enqueue("Premi Control per interrompere help");
                stClipQueue.Enqueue("Tasti da 1 a 3 per giocare carta");
                stClipQueue.Enqueue("Control-CI per leggere le carte del giocatore");
                    stClipQueue.Enqueue("Premere Control per interrompere");
                stClipQueue.Enqueue("Control-BI per leggere la briscola sul tavolo");
                    stClipQueue.Enqueue("Premere Control per interrompere");
                stClipQueue.Enqueue("Control-PI per il punteggio");
                stClipQueue.Enqueue("Control-GI per leggere la carta giocata dal PC");
                stClipQueue.Enqueue("Control ESSE per attivare o disattivare modalità silenziosa");
                stClipQueue.Enqueue("Control CAPPA per attivare o disattivare intro");
                stClipQueue.Enqueue("Control ENNE per nuovo gioco");
                stClipQueue.Enqueue("Control Ku per uscire");
                stClipQueue.Enqueue("Control VI per la versione");
                sayList(true);
            }
        }

        private void visualHelp()
        {
            messageForm mf = new messageForm(1);
            mf.ShowDialog();
        }

        private void showError() {
            playSound("error", 775);
        }

        /// <summary>
        /// Both switching on and off flush pending SendKeys and pump events, so keys pressed while
        /// input was blocked are not replayed afterwards.
        /// </summary>
        private void allowUserInput(Boolean allowed)
        {
            userInputAllowed = allowed;
            SendKeys.Flush(); // Clear the stream of keys
            Application.DoEvents(); // Let GUI manage events
        }

        /// <summary>
        /// Looks up a sound stream in the project resources by name, starts it, then blocks the UI
        /// thread for duration milliseconds (e.g. 6800) so the sound can finish before the code
        /// moves on.
        /// </summary>
        private void playSound(String audioType, int duration) {
            Application.DoEvents(); // Let GUI manage events
            audio = new System.Media.SoundPlayer((Stream)Briscola.Properties.Resources.ResourceManager.GetObject(audioType));
            audio.Play();
            Thread.Sleep(duration);
        }

        private void loadAndPlayClip(String resource)
        {
            loadAndPlayClip(resource, true);
        }

        /// <summary>
        /// Each call replaces whatever clipQueue held with the single resource string, so clips
        /// never pile up here.
        /// </summary>
        private void loadAndPlayClip(String resource, Boolean sync)
        {
            clipQueue.Clear();            
            clipQueue.Enqueue(resource);
            playM(clipQueue, sync);
        }

        private void playM(Queue<String> clipList)
        {
            playM(clipQueue, true);
        }

        /// <summary>
        /// Does nothing in silent mode or once a stop is pending. Each queued string is handed to
        /// SpeakAsync; with sync true the blocking Speak("") returns only after the synthesizer has
        /// worked through the earlier prompts, which keeps speech in step with the game. It ends by
        /// clearing the queue and the stop flag.
        /// </summary>
        private void playM(Queue<String> clipQueue, Boolean sync)
        {
        
            if (stopPlaying || silentCB.Checked) {
                clipQueue.Clear();
                return;
            }

            while(true) {
                Application.DoEvents(); // let GUI manage events

                if (isStoppable && stopPlaying)
                    clipQueue.Clear();

                if (clipQueue.Count > 0) {
                    Application.DoEvents(); // let GUI manage events
                    synth.SpeakAsync(clipQueue.Peek());
                    clipQueue.Dequeue();
                } else break;
            }

            if (sync)
                synth.Speak("");

            clipQueue.Clear();
            stopPlaying = false;
        }

        /// <summary>
        /// Plays stClipQueue one item at a time through loadAndPlayClip, so the Control key,
        /// handled during DoEvents between clips, can interrupt with a beep. When stoppable, user
        /// input is blocked for the duration and restored at the end.
        /// </summary>
        private void sayList(Boolean canBeStopped)
        {            
            isStoppable = canBeStopped;

            if (canBeStopped)
                allowUserInput(false);
        
            while(true) {
                Application.DoEvents();
                
                if (stopPlaying && canBeStopped)
                {
                    System.Media.SystemSounds.Beep.Play();
                    stClipQueue.Clear();
                    break;
                } else if(stClipQueue.Count > 0) {
                    Application.DoEvents(); // let GUI manage events
                    loadAndPlayClip(stClipQueue.Peek());
                    stClipQueue.Dequeue();
                } else break;
                Application.DoEvents();
            }
            
            // Flags are reset on every exit path so a Control press aimed at this list does not
            // silence later clips.
            isStoppable = false;
            stopPlaying = false;

	        if (canBeStopped)
	            allowUserInput(true);

        }

        // Closing the window
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            quitApp();
        }
        
        /// <summary>
        /// Cancels pending speech, says goodbye, writes both settings as KEY=True/False lines
        /// matching the constructor's parser, then ends the process; write errors are ignored so
        /// exiting always proceeds.
        /// </summary>
        private void quitApp()
        {
            // Stop current jobs
            try {
                synth.SpeakAsyncCancelAll();
            } catch {
                // Nothing to do here.
            }
            stopPlaying = false;

            // From there we can just say goodbye. :-)
            loadAndPlayClip("Esci dal gioco");

            try {
    		    using (StreamWriter sw = new StreamWriter(ConfigFileName))
                {
                    try {
    			        sw.WriteLine(INI_SILENT + "=" + silentCB.Checked);
    			        sw.WriteLine(INI_SKIPINTRO + "=" + skipIntroCB.Checked);
                    } catch {
                        // Nothing to do
                    }
                }
            } catch {
                // Nothing to do
            }
            // Environment.Exit ends the process right away, so anything after quitApp in a caller
            // never runs.
            Environment.Exit(0);
        }
    }
}
