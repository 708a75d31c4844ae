using System.Collections.Generic;

namespace Common
{
    public static class MiscHelper
    {
        /// <summary>
        /// WebSocket masking in place: byte i of the payload is XORed with key byte i % 4, so masking
        /// twice gives the data back.
        /// </summary>
        public static void Mask(byte[] kMask, byte[] kData, int iLength)
        {
            for (int i = 0; i < iLength; i++)
            {
                kData[i] ^= kMask[i % 4];
            }
        }

        public static void Mask(byte[] kMask, byte[] kData)
        {
            Mask(kMask, kData, kData.Length);
        }

        /// <summary>
        /// The buffers are one payload: the key position runs on from one buffer into the next.
        /// </summary>
        public static void Mask(byte[] kMask, List<byte[]> kDataList)
        {
            int iIndex = 0;
            foreach (byte[] kData in kDataList)
            {
                for (int i = 0; i < kData.Length; i++, iIndex++)
                {
                    kData[i] ^= kMask[iIndex % 4];
                }
            }
        }
    }
}
