/*
 * Draws the Briscola table on Windows Forms PictureBoxes by loading named images from the project
 * resources, and hides cards by clearing a box's image. The caller supplies the boxes and resource
 * names. mostraPescaPC reads the shared Globals.contaCarte counter to decide when the deck and
 * trump images vanish.
 */
using System.Drawing;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace Briscola
{
    class grafica
    {
        public void avviaGrafica(PictureBox pbGio, PictureBox pbPC) //per resettare l'aspetto grafico
        {
            pbPC.Image = null;
            pbGio.Image = null;
        }

        public void mostraBriscola(PictureBox pb, string nomegif)
        {
            pb.Image = ((Image)(Properties.Resources.ResourceManager.GetObject(nomegif)));
        }

        public void mostraManoGio(PictureBox[] pb, string[] gif, bool[] isPlayed)
        {
            // Only three slots are handled, so pb, gif and isPlayed each need at least three
            // elements. Played slots are cleared, not drawn.
            for (int i = 0; i < 3; i++)
            {
                if (!isPlayed[i])
                    pb[i].Image = ((Image)(Properties.Resources.ResourceManager.GetObject(gif[i])));
                else
                    pb[i].Image = null;

            }
        }

        public void mostraCartaGio(PictureBox pb, string gifgio)
        {
            pb.Image = ((Image)(Properties.Resources.ResourceManager.GetObject(gifgio)));
        }

        public void mostraCartaPC(PictureBox pb, string gifpc)
        {
           pb.Image = ((Image)(Properties.Resources.ResourceManager.GetObject(gifpc)));
        }

        public void mostraPresa(PictureBox pbGio, PictureBox pbPC)
        {
            // This has the same effect as avviaGrafica: it empties both played-card boxes.
            pbPC.Image = null;
            pbGio.Image = null;
        }

        public void mostraMazzo(PictureBox pb, string mazzoimg)
        {
            pb.Image = ((Image)(Properties.Resources.ResourceManager.GetObject(mazzoimg)));
        }

        public void mostraPescaPC(PictureBox pbBr, PictureBox pbMa)
        {
            // For example, contaCarte[0] of 39 gives 33 and clears only the deck, while 40 gives
            // 34 and clears the deck and the trump.
            int count = Globals.contaCarte[0] - 6;
            if (count >= 33 && count < 35)
            {  //pc pesca la briscola
                pbMa.Image = null;
            }
            if (count > 33 && count < 35)
            {
                pbBr.Image = null;
            }
        }

        public void mostramanoPC(PictureBox[] pb, bool[] isPlayed)
        {
            for (int i = 0; i < 3; i++)
            {
                // Unplayed PC cards always show the "Dorso" image, so the PC hand stays hidden.
                if (!isPlayed[i])
                    pb[i].Image = ((Image)(Properties.Resources.ResourceManager.GetObject("Dorso")));
                else
                    pb[i].Image = null;

            }
        }

    }
}
