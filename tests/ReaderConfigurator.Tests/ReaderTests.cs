using System;
using System.Linq;
using ReaderConfigurator.Classes;
using Xunit;

namespace ReaderConfigurator.Tests
{
    public class ReaderTests
    {
        [Fact]
        public void SettingsAndFormatsSavedOnTheReader_AreReadAtStart()
        {
            using (var sim = new SimReader())
            {
                // Eight groups of three bytes in visual, then an order and a print template for
                // each band.
                sim.Write("flash.txt", "visual=500A01 3C1402 641E03 641E02 00FF00 0000FF 101010 FF0000\n" +
                    "format.hf4.order=3210\nformat.hf4.template=%8X\n" +
                    "format.hf7.order=0123456\nformat.hf7.template=%14X\n" +
                    "format.lf.order=2 34\nformat.lf.template=%3u,%5u\n");
                Assert.Equal(0, ElroliaApiWrapper.ElroliaAttach());

                // The 24 bytes hold the eight groups: 500A01 fills bytes 0 to 2 as 0x50, 10, 1,
                // and group five (00FF00) starts at byte 12; group four (bytes 9 to 11) and the
                // last group are not compared.
                byte[] visual = new byte[24];
                Assert.True(ElroliaApiWrapper.GetAudioVisualSettings(ref visual));
                Assert.Equal(new byte[] { 0x50, 10, 1, 0x3C, 20, 2, 0x64, 30, 3 }, visual.Take(9).ToArray());
                Assert.Equal(new byte[] { 0, 0xFF, 0, 0, 0, 0xFF, 0x10, 0x10, 0x10 }, visual.Skip(12).Take(9).ToArray());

                // The same two 63-byte buffers serve all three bands, each Get call refilling them
                // before DetectFormats reads them.
                byte[] order = new byte[63], format = new byte[63];
                Assert.True(ElroliaApiWrapper.GetHF4Settings(ref order, ref format));
                // For hf4 (3210, %8X) several formats may match, so only PARSECNET_HF with its
                // second item false is asked for; hf7 and lf must each match exactly one.
                Assert.Contains(OutFormat.DetectFormats(order, format), f => f.Item1 == "PARSECNET_HF" && !f.Item2);
                Assert.True(ElroliaApiWrapper.GetHF7Settings(ref order, ref format));
                Assert.Equal("MIFARE_STANDARD_7", OutFormat.DetectFormats(order, format).Single().Item1);
                Assert.True(ElroliaApiWrapper.GetLFSettings(ref order, ref format));
                Assert.Equal("FORMAT_UUID_EM_MARINE_STANDARD", OutFormat.DetectFormats(order, format).Single().Item1);
            }
        }

        [Theory]
        [InlineData("ul", CardType.MIFAREUL, false)]
        [InlineData("classic1k", CardType.MIFARE1K, false)]
        [InlineData("classic4k\nuid=01020304", CardType.MIFARE4K, false)]
        [InlineData("mfp_x\nsl=3", CardType.MIFAREPLUSX, false)]
        [InlineData("mfp_master", CardType.MIFAREPLUSMASTER, true)]
        [InlineData("cipurse", CardType.CIPURSE, false)]
        [InlineData("cipurse_master", CardType.CIPURSE, true)]
        public void CardOnTheReader_IsDetectedWithItsType(string card, CardType type, bool master)
        {
            using (var sim = new SimReader())
            {
                // Two pings with no card file leave the card at NA.
                ElroliaApiWrapper.ElroliaAttach();
                ElroliaApiWrapper.RFIDPingHF();
                ElroliaApiWrapper.RFIDPingHF();
                Assert.Equal(CardType.NA, ElroliaApiWrapper.ElroliaCurrentCard);

                // The first line picks the type and extra lines (uid, sl) ride along; only the
                // master variants set CanProgramMC, and cipurse_master still reports CIPURSE.
                sim.PutCard("type=" + card + "\n");
                ElroliaApiWrapper.RFIDPingHF();
                Assert.Equal(type, ElroliaApiWrapper.ElroliaCurrentCard);
                Assert.Equal(master, ElroliaApiWrapper.CanProgramMC);
                Assert.NotEmpty(ElroliaApiWrapper.CardUID);

                sim.TakeCard();
                ElroliaApiWrapper.RFIDPingHF();
                Assert.Equal(CardType.NA, ElroliaApiWrapper.ElroliaCurrentCard);
            }
        }

        [Fact]
        public void UnpluggedReader_GivesNoCardAndNoSettings()
        {
            // No present file: the card file exists, yet the settings read fails, an HF ping sees
            // no card and the LF ping returns non-zero.
            using (var sim = new SimReader(plugged: false))
            {
                sim.PutCard("type=classic1k\n");
                byte[] visual = new byte[24];
                Assert.False(ElroliaApiWrapper.GetAudioVisualSettings(ref visual));
                ElroliaApiWrapper.RFIDPingHF();
                Assert.Equal(CardType.NA, ElroliaApiWrapper.ElroliaCurrentCard);
                Assert.NotEqual(0, ElroliaApiWrapper.RFIDPingLF(out _));
            }
        }

        [Fact]
        public void EmMarineCard_IsReadOnTheLfChannel()
        {
            using (var sim = new SimReader())
            {
                // Ten hex digits come back from the LF ping as five bytes in the same order, with
                // code 0.
                sim.Write("lf.txt", "0A1B2C3D4E");
                Assert.Equal(0, ElroliaApiWrapper.RFIDPingLF(out byte[] uid));
                Assert.Equal(new byte[] { 0x0A, 0x1B, 0x2C, 0x3D, 0x4E }, uid);
            }
        }
    }
}
