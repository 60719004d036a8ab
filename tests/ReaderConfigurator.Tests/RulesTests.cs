using System;
using System.IO;
using ReaderConfigurator.Classes;
using Xunit;

namespace ReaderConfigurator.Tests
{
    public class RulesTests
    {
        [Fact]
        public void XmlConfigProvider_SavesSectionsAndReadsThemBackFromANewProvider()
        {
            // A new file name in the temp folder, deleted in finally whether the asserts pass or
            // not.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                IConfigProvider config = new XmlConfigProvider();
                // Init on a missing file returns false, and opening a missing section fails unless
                // the second argument asks to create it.
                Assert.False(config.Init(path));
                Assert.False(config.OpenConfig("Mifare"));
                Assert.True(config.OpenConfig("Mifare", true));
                config.WriteField("Key", "FFFFFFFFFFFF");
                // The second write of the same field replaces the first, so only A0A1A2A3A4A5 is
                // read back.
                config.WriteField("Key", "A0A1A2A3A4A5");
                config.SaveConfig();
                config.CloseConfig();

                IConfigProvider reloaded = new XmlConfigProvider();
                Assert.True(reloaded.Init(path));
                Assert.True(reloaded.OpenConfig("Mifare"));
                Assert.Equal("A0A1A2A3A4A5", reloaded.ReadField("Key"));
                // An absent field reads as an empty string.
                Assert.Equal("", reloaded.ReadField("Block"));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ByteConverter_HexAndDecimalConversions()
        {
            // Hex digits of either case parse two to a byte; three digits throw exactly Exception,
            // the type Assert.Throws demands.
            Assert.Equal(new byte[] { 0x0A, 0x1B, 0xFF }, ByteConverter.StringToByteArrayFastest("0a1BfF"));
            Assert.Throws<Exception>(() => ByteConverter.StringToByteArrayFastest("ABC"));
            Assert.Equal("0A1BFF", ByteConverter.ByteArrayToHexString(new byte[] { 0x0A, 0x1B, 0xFF }));
            // Decimal codes are laid out low byte first, cut or zero-extended to the length.
            Assert.Equal(new byte[] { 0x2C, 0x01, 0x00 }, ByteConverter.DecimalStringToByteArrayFastest("300", 3));
            // 300 is 0x012C, so length 3 gives 2C 01 00, length 1 keeps only 2C and length 10 adds
            // eight zero bytes.
            Assert.Equal(new byte[] { 0x2C }, ByteConverter.DecimalStringToByteArrayFastest("300", 1));
            Assert.Equal(new byte[] { 0x2C, 0x01, 0, 0, 0, 0, 0, 0, 0, 0 }, ByteConverter.DecimalStringToByteArrayFastest("300", 10));
        }

        /// <summary>
        /// One byte 0xAA padded at the front gives 00 00 AA, at the back AA 00 00; five bytes
        /// cropped at the front keep 3 4 5, at the back 1 2 3; for WIEGAND_34 the front crop 2 3 4
        /// 5 is then reversed to 5 4 3 2.
        /// </summary>
        [Theory]
        [InlineData(Wiegand_type.WIEGAND_26, new byte[] { 0xAA }, false, true, false, new byte[] { 0x00, 0x00, 0xAA })]
        [InlineData(Wiegand_type.WIEGAND_26, new byte[] { 0xAA }, false, false, false, new byte[] { 0xAA, 0x00, 0x00 })]
        [InlineData(Wiegand_type.WIEGAND_26, new byte[] { 1, 2, 3, 4, 5 }, false, false, true, new byte[] { 3, 4, 5 })]
        [InlineData(Wiegand_type.WIEGAND_26, new byte[] { 1, 2, 3, 4, 5 }, false, false, false, new byte[] { 1, 2, 3 })]
        [InlineData(Wiegand_type.WIEGAND_34, new byte[] { 1, 2, 3, 4, 5 }, true, false, true, new byte[] { 5, 4, 3, 2 })]
        [InlineData(Wiegand_type.WIEGAND_58, new byte[] { 1, 2, 3, 4, 5, 6, 7 }, false, false, false, new byte[] { 1, 2, 3, 4, 5, 6, 7 })]
        public void Encoder_PadsCropsAndReversesToTheWiegandFieldLength(Wiegand_type type, byte[] code, bool reverse, bool frontPadding, bool frontCrop, byte[] expected)
        {
            // The buffer takes the expected length (three, four or seven bytes) and Encode fills
            // it in place.
            byte[] output = new byte[expected.Length];
            Encoder.InitEncoder(type).Encode(code, ref output, reverse, frontPadding, frontCrop);
            Assert.Equal(expected, output);
        }
    }
}
