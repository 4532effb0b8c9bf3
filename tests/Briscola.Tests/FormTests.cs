using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Briscola;
using Xunit;

namespace Briscola.Tests
{
    // Form1 as Program starts it, in silent mode without the intro, played by keys.
    // Never closed: closing Form1 quits the process.
    public class Tavolo : Form1
    {
        public Tavolo()
        {
            ((CheckBox)Trova("silentCB")).Checked = true;
            ((CheckBox)Trova("skipIntroCB")).Checked = true;
            for (int i = 0; i < 100 && Carta(1).Image == null; i++)
            {
                Thread.Sleep(50);
                Application.DoEvents(); // timerStart deals
            }
        }

        public Control Trova(string nome)
        {
            return Controls.Find(nome, true)[0];
        }

        public PictureBox Carta(int n)
        {
            return (PictureBox)Trova("PlayerPb" + n);
        }

        public void Premi(Keys tasto)
        {
            Message msg = new Message();
            ProcessCmdKey(ref msg, tasto);
        }

        public int Punti(string etichetta)
        {
            string testo = Trova(etichetta).Text;
            return int.Parse(testo.Substring(testo.IndexOf(':') + 1));
        }
    }

    public class FormTests
    {
        [Fact]
        public void LaPartitaDaLeCarteEIlGiocatorePuoGiocare()
        {
            Tavolo t = new Tavolo();
            foreach (string nome in new[] { "PlayerPb1", "PlayerPb2", "PlayerPb3", "BriscolaPb", "MazzoPb" })
                Assert.NotNull(((PictureBox)t.Trova(nome)).Image);
            Assert.True(t.Carta(1).Enabled);
        }

        [Fact]
        public void UnaPartitaGiocataDaTastieraFa120Punti()
        {
            Tavolo t = new Tavolo();
            for (int mano = 0; mano < 20; mano++)
            {
                int n = 1;
                while (t.Carta(n).Image == null)
                    n++;
                t.Premi(Keys.D0 + n);
                if (t.Punti("PuntiGiocatoreLbl") + t.Punti("PuntiPClbl") == 120)
                    break; // the game ends once the 120 points are taken, maybe before the last cards
            }
            Assert.Equal(120, t.Punti("PuntiGiocatoreLbl") + t.Punti("PuntiPClbl"));
            // every card worth points is played, and counted: aces, threes, tens, nines and eights
            for (int i = 3; i <= 22; i++)
                Assert.Equal(1, Globals.contaCarte[i]);
        }

        [Fact]
        public void OgniCartaTrovaLaSuaImmagineEIlDialogoDAiutoSiApre()
        {
            grafica graf = new grafica();
            PictureBox pb = new PictureBox();
            for (int valore = 1; valore <= 40; valore++)
            {
                pb.Image = null;
                graf.mostraCartaGio(pb, new Carta(valore).GetNomeImg());
                Assert.NotNull(pb.Image);
            }

            messageForm aiuto = new messageForm(1);
            aiuto.Show();
            // under Mono the browser has no engine and keeps no text: the page it is given
            Assert.Contains("Control Q", Properties.Resources.help);
            aiuto.Dispose();
        }

        [Fact]
        public void LaVersioneSiApreEUscendoSiSalvanoLeImpostazioni()
        {
            string cartella = Path.GetDirectoryName(new Uri(typeof(Form1).Assembly.CodeBase).LocalPath);
            string ini = Path.Combine(cartella, "briscolaConfig.ini");
            File.WriteAllLines(ini, new[] { "SILENT=True", "SKIPINTRO=True" });

            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(cartella, "Briscola.exe") + "\"");
            info.UseShellExecute = false;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            // a window manager: without one, keys stop reaching Form1 once a dialog has closed
            using (Process wm = Process.Start("openbox"))
            using (Process gioco = Process.Start(info))
            {
                string finestra = Finestre(1)[0];
                Thread.Sleep(2000); // the deal
                Xdotool("windowactivate --sync " + finestra);
                Xdotool("key ctrl+v");
                Xdotool("windowactivate --sync " + Array.Find(Finestre(2), id => id != finestra));
                Xdotool("key Return");
                Finestre(1);
                Xdotool("windowactivate --sync " + finestra);
                Xdotool("key ctrl+k");
                Xdotool("key ctrl+q");
                Assert.True(gioco.WaitForExit(30000));
                wm.Kill();
            }
            Assert.Equal(new[] { "SILENT=True", "SKIPINTRO=False" }, File.ReadAllLines(ini));
            File.Delete(ini);

            // the settings file links to a folder that is gone: it can be neither read nor written,
            // and the game still starts and quits cleanly
            Process.Start("ln", "-s /nonexistent/briscolaConfig.ini \"" + ini + "\"").WaitForExit();
            using (Process wm = Process.Start("openbox"))
            using (Process gioco = Process.Start(info))
            {
                Assert.False(gioco.WaitForExit(3000)); // the deal
                Xdotool("windowactivate --sync " + Finestre(1)[0]);
                Xdotool("key ctrl+q");
                Assert.True(gioco.WaitForExit(30000));
                Assert.Equal(0, gioco.ExitCode);
                wm.Kill();
            }
            File.Delete(ini);
        }

        // waits until the game shows this many windows
        private static string[] Finestre(int quante)
        {
            for (int i = 0; i < 100; i++)
            {
                string[] id = Xdotool("search --sync --onlyvisible --name ^Briscola$").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (id.Length == quante)
                    return id;
                Thread.Sleep(100);
            }
            throw new TimeoutException(quante + " windows");
        }

        private static string Xdotool(string argomenti)
        {
            ProcessStartInfo info = new ProcessStartInfo("timeout", "30 xdotool " + argomenti);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process p = Process.Start(info))
            {
                string uscita = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return uscita;
            }
        }
    }
}
