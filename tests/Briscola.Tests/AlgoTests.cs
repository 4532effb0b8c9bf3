using Briscola;
using Xunit;

// Globals.contaCarte is shared by every test: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Briscola.Tests
{
    // Trumps are spade, 31 to 40. 1-10 denari, 11-20 bastoni, 21-30 coppe; the rank is the last digit.
    public class AlgoTests
    {
        private static Carta C(int valore, bool giocata = false)
        {
            Carta c = new Carta(valore);
            c.SetBriscola(valore > 30);
            c.SetGiocata(giocata);
            return c;
        }

        [Fact]
        public void IlPCNonGiocaUnaCartaGiaGiocata()
        {
            algo alg = new algo();
            // the 2 of denari would be led, but it is played
            Assert.Equal(1, alg.attacca_pc(new[] { C(2, true), C(11), C(35) }));
            // only trumps are left unplayed: the lowest of them
            Assert.Equal(2, alg.attacca_pc(new[] { C(2, true), C(31), C(35) }));
            // the ace of denari would take the 3 of denari, but it is played: the trump takes it
            Assert.Equal(1, alg.difende_pc(C(3), new[] { C(1, true), C(32), C(12) }));
            Assert.Equal(1, alg.ultime_trecarte(-1, new[] { C(4), C(5), C(6) }, new[] { C(13, true), C(7), C(8, true) }));
        }

        [Fact]
        public void PrendeUnaCartaDiPuntiConLaCartaDelSeme()
        {
            // the ace of denari takes the 3 of denari before any trump does
            Assert.Equal(0, new algo().difende_pc(C(3), new[] { C(1), C(32), C(14) }));
        }

        [Fact]
        public void SpendeUnaBriscolaSoloPerIPunti()
        {
            algo alg = new algo();
            Carta[] manoPC = { C(5), C(31), C(32) };
            // the 3 of bastoni carries 10 points: the lowest trump that wins
            Assert.Equal(2, alg.difende_pc(C(13), manoPC));
            // the 4 of bastoni carries none: throw the card worth least
            Assert.Equal(0, alg.difende_pc(C(14), manoPC));
        }

        [Fact]
        public void NelleUltimeTreSceglieLaCartaCheLaRicercaProvaMigliore()
        {
            algo alg = new algo();
            Globals.contaCarte[0] = 6 + 33;
            Assert.False(alg.isUltimeTre());
            Globals.contaCarte[0] = 6 + 34;
            Assert.True(alg.isUltimeTre());

            // The player holds neither bastoni nor trumps: the 3 of bastoni led takes 10 points,
            // the 5 of denari (worth least) would give the player the 8 of denari and the lead.
            Assert.Equal(0, alg.ultime_trecarte(-1, new[] { C(8), C(26), C(22) }, new[] { C(13), C(5), C(7) }));

            // The player led the 4 of denari. Taking it with the 7 of denari leaves the PC to lead
            // into the player's trump; throwing the 7 of coppe makes the player open the way for
            // the 3 of bastoni: 10 points against none.
            Carta[] manoGio = { C(4, true), C(36), C(16) };
            Assert.Equal(1, alg.ultime_trecarte(0, manoGio, new[] { C(13), C(27), C(7) }));
        }
    }
}
