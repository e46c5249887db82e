/*
 * Stand-in for the device vendor's driver: what a device offers. Arrays are indexed by function;
 * index 4 is counter input.
 */
namespace ArtTechnology.ArtDAQ
{
    public class DeviceAttribute
    {
        /// <summary>Sample modes per function: bit 0 finite, bit 1 continuous.</summary>
        public uint[] nSampleMode = new uint[8];
        /// <summary>Timing bits per function (SampleClockTimingType).</summary>
        public uint[] nTimingSupt = new uint[8];
        /// <summary>Terminal bits: 5 PFI, 7 PXITrig, 11 RTSI.</summary>
        public uint nSupportTerm;
        /// <summary>Number of PFI terminals.</summary>
        public int iPFINum;
        /// <summary>Number of counters, ctr0 to ctr(iCounterNum-1).</summary>
        public int iCounterNum;
    }
}
