/*
 * Names the reader's chipset, which picks the frame format: "DR90X" speaks the E710 frames,
 * "DR900_UST" and "DR900_EUX" the PHY frames.
 */
using System;

namespace Cydevik.Bcp
{
    public class BcpModel
    {
        private BcpModel() { }

        private static readonly BcpModel m_oInstance = new BcpModel();

        public static BcpModel Instance
        {
            get { return m_oInstance; }
        }

        /// <summary>
        /// "DR90X" (the model DR90XUserSettings belongs to) until a program sets another.
        /// </summary>
        public String ChipSetModel { get; set; } = "DR90X";
    }
}
