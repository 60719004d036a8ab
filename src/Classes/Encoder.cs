/*
 * Copies a code's bytes into a fixed-width Wiegand field. InitEncoder fixes the field width by
 * format: 3, 4 or 7 bytes for 26, 34 and 58 bits. Encode then pads, crops and optionally reverses
 * the input to fit that width.
 */
using ReaderConfigurator.Classes;
using System;
using System.Windows.Forms;

namespace ReaderConfigurator.Classes
{
    internal class Encoder
    {
        /// <summary>
        /// Length of encode
        /// </summary>
        private int ByteLength;
        private Encoder()
        {
        }

        /// <summary>
        /// Sets up the encoder for Wiegand encoding purposes
        /// </summary>
        /// <param name="EncoderType">Wiegand encoding type</param>
        /// <returns></returns>
        public static Encoder InitEncoder(Wiegand_type EncoderType)
        {
            Encoder ReturnEncoder = new Encoder();
            // Any other format leaves ByteLength at 0, and Encode then copies nothing.
            switch (EncoderType)
            {
                case Wiegand_type.WIEGAND_26:
                    ReturnEncoder.ByteLength = 3;
                    break;

                case Wiegand_type.WIEGAND_34:
                    ReturnEncoder.ByteLength = 4;
                    break;

                case Wiegand_type.WIEGAND_58:
                    ReturnEncoder.ByteLength = 7;
                    break;
            }
            return ReturnEncoder;
        }

        /// <summary>
        /// Copies the code into the byte field of the Wiegand format
        /// </summary>
        /// <param name="EncodingData">Input byte array</param>
        /// <param name="output">Empty byte array of proper size</param>
        public void Encode(byte[] EncodingData, ref byte[] output, bool reverseOrder, bool frontPadding, bool frontCrop)
        {
            if (EncodingData == null)
            {
                throw new ArgumentNullException("EncodingData");
            }
            int minLength = EncodingData.Length > ByteLength ? ByteLength : EncodingData.Length;
            int startCrop = 0;
            int startField = 0;
            if (output == null)
            {
                throw new ArgumentNullException("output");
            }
            // Only a short input clears output; longer or equal inputs just overwrite its first
            // ByteLength bytes. Output must hold at least ByteLength bytes.
            if (EncodingData.Length < ByteLength)
            {
                Array.Clear(output, 0, ByteLength);
                startField = frontPadding ? ByteLength - EncodingData.Length : 0;
            }
            else if (EncodingData.Length > ByteLength)
            {
                startCrop = frontCrop ? EncodingData.Length - ByteLength : 0;
            }
            // Example with ByteLength 3: input {A,B} with frontPadding gives {0,A,B}, or {0,B,A}
            // when reversed; input {1,2,3,4,5} with frontCrop keeps {3,4,5}, or {5,4,3} when
            // reversed.
            for (int i = 0; i < minLength; i++)
            {
                output[startField + i] = EncodingData[reverseOrder ? startCrop + minLength - 1 - i : i + startCrop];
            }
        }

    }
}
