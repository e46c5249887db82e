/*
 * Stand-in for the device vendor's .NET driver (namespace ArtTechnology.ArtDAQ): the enums that
 * the panel uses. The vendor's driver cannot be had; these names follow the panel's calls.
 */
namespace ArtTechnology.ArtDAQ
{
    public enum SampleQuantityMode { FiniteSamples, ContinuousSamples, HWTimedSinglePoint, OneSample = HWTimedSinglePoint }
    public enum SampleClockActiveEdge { Rising, Falling }
    /// <summary>Timing bits of DeviceAttribute.nTimingSupt.</summary>
    public enum SampleClockTimingType : uint { Change = 0x1 }
    public enum CICountEdgesActiveEdge { Rising, Falling }
    public enum CICountEdgesCountDirection { Down, Up, ExternallyControlled }
    public enum CIFrequencyUnits { Hertz, Ticks }
    public enum CIFrequencyStartingEdge { Rising, Falling }
    public enum CIFrequencyMeasurementMethod { Low_Frequency_1_Counter, High_Frequency_2_Counters, Large_Range_2_Counters }
    public enum CIPulseTimeUnits { Seconds }
    public enum CILinearEncoderUnits { Meters, Inches, Ticks }
    public enum CIAngularEncoderUnits { Degrees, Rad, Ticks }
    public enum CIEncoderZIndexPhase { AHighBHigh, AHighBLow, ALowBHigh, ALowBLow }
    public enum CIEncoderDecodingType { X1, X2, X4, TwoPulse }
    public enum CITwoEdgeSeparationUnits { Seconds, Ticks }
    public enum CITwoEdgeSeparationFirstEdge { Rising, Falling }
    public enum CITwoEdgeSeparationSecondEdge { Rising, Falling }
    public enum CISemiPeriodUnits { Seconds, Ticks }
}
