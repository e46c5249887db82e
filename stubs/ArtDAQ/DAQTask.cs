/*
 * Stand-in for the device vendor's driver: a counter-input task on a simulated device. The real
 * driver cannot be had; this is written from the panel's calls only.
 *
 * The simulated device puts one test signal on every counter input: a 1 kHz square wave, high
 * for 0.25 ms and low for 0.75 ms (rising edges at k ms, falling edges at k ms + 0.25 ms, counted
 * from Start), with A/B quadrature at the same rate for the encoders. Each reading is computed
 * from the channel's settings and the task's simulated clock: sample k (counted from Start) is
 * taken at (k + 1) sample periods, the period being 1/rate with a sample clock and one signal
 * period (1 ms) with implicit timing or no timing call at all. A read really waits for its
 * samples and fails at once if they would take longer than the timeout. Ticks are counts of a
 * 100 MHz timebase. Errors are ArtDAQException, whose message carries a negative code.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace ArtTechnology.ArtDAQ
{
    /// <summary>A driver error; Message reads "ArtDAQ error {code}: {text}".</summary>
    public class ArtDAQException : Exception
    {
        public ArtDAQException(int errorCode, string text) : base("ArtDAQ error " + errorCode + ": " + text) { ErrorCode = errorCode; }
        public int ErrorCode { get; private set; }
    }

    public class DAQTask
    {
        internal const int ErrInvalidValue = -200077, ErrNoChannel = -200478,
            ErrTimeout = -88702, ErrAborted = -88709, ErrCleared = -88710;
        const long Timebase = 100000000, SignalPeriod = 100000, HighTicks = 25000;   // 100 MHz; 1 ms; 0.25 ms

        enum Kind { CountEdges, Freq, SemiPeriod, TwoEdgeSep, PulseTime, LinEncoder, AngEncoder }
        class Channel
        {
            public Kind Kind; public bool Ticks, Falling, CountDown; public uint InitCount;
            public double TwoEdgeSeconds, Factor, Scale, Offset;   // encoders: Offset + counts * Scale
        }

        readonly object m_sync = new object();
        Channel m_chan;
        double m_periodTicks = SignalPeriod;       // sample period in timebase ticks
        bool m_running, m_aborted, m_cleared;
        long m_nextSample;                         // index of the next sample since Start
        int m_epoch;                               // bumped by Start/Stop/Abort/Clear; ends waiting reads

        public DAQTask(string taskName) { TaskAction = new TaskActions(this); CIChannel = new CIChannels(this); Timing = new Timings(this); CounterReader = new CounterReaders(this); }
        public TaskActions TaskAction { get; private set; }
        public CIChannels CIChannel { get; private set; }
        public Timings Timing { get; private set; }
        public CounterReaders CounterReader { get; private set; }

        static ArtDAQException Error(int code, string text) { return new ArtDAQException(code, text); }

        enum Op { Start, Stop, Abort, Clear }
        void Change(Op op)
        {
            lock (m_sync)
            {
                bool run = op == Op.Start && !m_cleared;
                if (run && !m_running) m_nextSample = 0;
                m_running = run;
                if (op != Op.Stop) m_aborted = op == Op.Abort;
                m_cleared |= op == Op.Clear;
                m_epoch++;
                Monitor.PulseAll(m_sync);
            }
        }

        void AddChannel(string physicalChannel, Channel c, double minVal, double maxVal, bool checkRange)
        {
            if (checkRange && !(minVal < maxVal))
                throw Error(ErrInvalidValue, "minimum " + minVal + " is not below maximum " + maxVal + " on " + physicalChannel + ".");
            lock (m_sync)
            {
                if (m_cleared) throw Error(ErrCleared, "the task has been cleared.");
                m_chan = c;
            }
        }

        void SetTiming(double periodTicks)
        {
            lock (m_sync)
            {
                if (m_cleared) throw Error(ErrCleared, "the task has been cleared.");
                m_periodTicks = periodTicks;
            }
        }

        static double Factor(CIEncoderDecodingType t) { return t == CIEncoderDecodingType.X2 ? 2 : t == CIEncoderDecodingType.X4 ? 4 : 1; }

        /// <summary>Reading of sample k, taken at (k + 1) sample periods after Start.</summary>
        double Value(Channel c, long k, bool high)
        {
            long t = (long)Math.Round((k + 1) * m_periodTicks);
            long rising = t / SignalPeriod, falling = t < HighTicks ? 0 : (t - HighTicks) / SignalPeriod + 1;
            double unit = c.Ticks ? Timebase : 1.0;
            switch (c.Kind)
            {
                case Kind.CountEdges:
                    uint edges = unchecked((uint)(c.Falling ? falling : rising));
                    return unchecked(c.CountDown ? c.InitCount - edges : c.InitCount + edges);
                case Kind.Freq: return c.Ticks ? SignalPeriod : (double)Timebase / SignalPeriod;
                case Kind.SemiPeriod: return (k % 2 == 0 ? HighTicks : SignalPeriod - HighTicks) * unit / Timebase;
                case Kind.TwoEdgeSep: return c.TwoEdgeSeconds * unit;
                case Kind.PulseTime: return (high ? HighTicks : SignalPeriod - HighTicks) / (double)Timebase;
                default: return c.Offset + rising * c.Factor * c.Scale;   // encoders: one pulse a signal period
            }
        }

        /// <summary>Waits for n samples, then fills them through put(i, sample index).</summary>
        int Read(double timeout, int n, Action<int, long> put)
        {
            lock (m_sync)
            {
                if (m_cleared) throw Error(ErrCleared, "the task has been cleared.");
                if (m_aborted) throw Error(ErrAborted, "the task has been aborted.");
                if (m_chan == null) throw Error(ErrNoChannel, "the task has no channel.");
                if (!m_running) { m_running = true; m_nextSample = 0; }
                double seconds = n * m_periodTicks / Timebase;
                if (timeout >= 0 && seconds > timeout)
                    throw Error(ErrTimeout, "read timed out: " + n + " samples take " + seconds + " s, timeout " + timeout + " s.");
                int epoch = m_epoch;
                Stopwatch clock = Stopwatch.StartNew();
                while (epoch == m_epoch)
                {
                    int ms = (int)Math.Ceiling(seconds * 1000 - clock.Elapsed.TotalMilliseconds);
                    if (ms <= 0) break;
                    Monitor.Wait(m_sync, ms);
                }
                if (epoch != m_epoch)
                    throw Error(ErrAborted, "the task was aborted, stopped or cleared during the read.");
                for (int i = 0; i < n; i++) put(i, m_nextSample + i);
                m_nextSample += n;
                return n;
            }
        }

        public class TaskActions
        {
            readonly DAQTask m_task; internal TaskActions(DAQTask t) { m_task = t; }
            public void Start() { m_task.Change(Op.Start); }
            public void Stop() { m_task.Change(Op.Stop); }
            public void Clear() { m_task.Change(Op.Clear); }
            public void Abort() { m_task.Change(Op.Abort); }
        }

        public class CIChannels
        {
            readonly DAQTask m_task; internal CIChannels(DAQTask t) { m_task = t; }
            public void CountEdges(string physicalChannel, string nameToAssign, CICountEdgesActiveEdge edge, uint initialCount, CICountEdgesCountDirection countDirection)
            {
                m_task.AddChannel(physicalChannel, new Channel { Kind = Kind.CountEdges, Falling = edge == CICountEdgesActiveEdge.Falling, InitCount = initialCount, CountDown = countDirection == CICountEdgesCountDirection.Down }, 0, 0, false);
            }
            public void Freq(string physicalChannel, string nameToAssign, double minVal, double maxVal, CIFrequencyUnits units, CIFrequencyStartingEdge startingEdge, CIFrequencyMeasurementMethod measMethod, double measTime, uint divisor, string customScaleName)
            {
                m_task.AddChannel(physicalChannel, new Channel { Kind = Kind.Freq, Ticks = units == CIFrequencyUnits.Ticks }, minVal, maxVal, true);
            }
            public void SemiPeriod(string physicalChannel, string nameToAssign, double minVal, double maxVal, CISemiPeriodUnits units, string customScaleName)
            {
                m_task.AddChannel(physicalChannel, new Channel { Kind = Kind.SemiPeriod, Ticks = units == CISemiPeriodUnits.Ticks }, minVal, maxVal, true);
            }
            public void TwoEdgeSepChan(string physicalChannel, string nameToAssign, double minVal, double maxVal, CITwoEdgeSeparationUnits units, CITwoEdgeSeparationFirstEdge firstEdge, CITwoEdgeSeparationSecondEdge secondEdge, string customScaleName)
            {
                bool r1 = firstEdge == CITwoEdgeSeparationFirstEdge.Rising, r2 = secondEdge == CITwoEdgeSeparationSecondEdge.Rising;
                double sep = r1 == r2 ? 0.001 : r1 ? 0.00025 : 0.00075;   // same edge: a period; rising->falling: high time
                m_task.AddChannel(physicalChannel, new Channel { Kind = Kind.TwoEdgeSep, Ticks = units == CITwoEdgeSeparationUnits.Ticks, TwoEdgeSeconds = sep }, minVal, maxVal, true);
            }
            public void PulseTime(string physicalChannel, string nameToAssign, double minVal, double maxVal, CIPulseTimeUnits units)
            {
                m_task.AddChannel(physicalChannel, new Channel { Kind = Kind.PulseTime }, minVal, maxVal, true);
            }
            public void LinEncoder(string physicalChannel, string nameToAssign, CIEncoderDecodingType decodingType, int zidxEnable, double zidxVal, CIEncoderZIndexPhase zidxPhase, CILinearEncoderUnits units, double distPerPulse, double initialPos, string customScaleName)
            {
                bool ticks = units == CILinearEncoderUnits.Ticks;
                m_task.AddChannel(physicalChannel, new Channel { Kind = Kind.LinEncoder, Factor = Factor(decodingType), Scale = ticks ? 1 : distPerPulse, Offset = ticks ? 0 : initialPos }, 0, 0, false);
            }
            public void AngEncoder(string physicalChannel, string nameToAssign, CIEncoderDecodingType decodingType, int zidxEnable, double zidxVal, CIEncoderZIndexPhase zidxPhase, CIAngularEncoderUnits units, uint pulsesPerRev, double initialAngle, string customScaleName)
            {
                double factor = Factor(decodingType);
                double turn = units == CIAngularEncoderUnits.Degrees ? 360 : units == CIAngularEncoderUnits.Rad ? 2 * Math.PI : 0;
                bool ticks = units == CIAngularEncoderUnits.Ticks;
                // counts = pulses * factor; angle = initialAngle + counts / (pulsesPerRev * factor) turns
                m_task.AddChannel(physicalChannel, new Channel { Kind = Kind.AngEncoder, Factor = factor, Scale = ticks ? 1 : turn / (pulsesPerRev * factor), Offset = ticks ? 0 : initialAngle }, 0, 0, false);
            }
        }

        public class Timings
        {
            readonly DAQTask m_task; internal Timings(DAQTask t) { m_task = t; }
            public void Implicit(SampleQuantityMode sampleMode, int samplesPerChan) { m_task.SetTiming(SignalPeriod); }
            public void SampleClock(string source, double rate, SampleClockActiveEdge activeEdge, SampleQuantityMode sampleMode, int samplesPerChan)
            {
                if (!(rate > 0)) throw Error(ErrInvalidValue, "sample clock rate " + rate + " must be above 0.");
                m_task.SetTiming(Timebase / rate);
            }
        }

        public class CounterReaders
        {
            readonly DAQTask m_task; internal CounterReaders(DAQTask t) { m_task = t; }
            Channel C { get { return m_task.m_chan; } }

            public void ReadMultiSampleU32(double timeout, ref uint[] data, out int sampsPerChanRead)
            {
                uint[] d = data;
                sampsPerChanRead = m_task.Read(timeout, d.Length, (i, k) => d[i] = unchecked((uint)(long)Math.Round(m_task.Value(C, k, true))));
            }
            public void ReadSingleSampleU32(double timeout, ref uint value)
            {
                uint[] d = new uint[1];
                ReadMultiSampleU32(timeout, ref d, out int read);
                value = d[0];
            }
            public void ReadMultiSampleDouble(double timeout, ref double[] data, out int sampsPerChanRead)
            {
                double[] d = data;
                sampsPerChanRead = m_task.Read(timeout, d.Length, (i, k) => d[i] = m_task.Value(C, k, true));
            }
            public void ReadSingleSampleDouble(double timeout, ref double value)
            {
                double[] d = new double[1];
                ReadMultiSampleDouble(timeout, ref d, out int read);
                value = d[0];
            }
            public void ReadMultiSamplePulseTime(double timeout, ref double[] highTime, ref double[] lowTime, out int sampsPerChanRead)
            {
                double[] h = highTime, l = lowTime;
                sampsPerChanRead = m_task.Read(timeout, Math.Min(h.Length, l.Length), (i, k) => { h[i] = m_task.Value(C, k, true); l[i] = m_task.Value(C, k, false); });
            }
            public void ReadSingleSamplePulseTime(double timeout, ref double highTime, ref double lowTime)
            {
                double[] h = new double[1], l = new double[1];
                ReadMultiSamplePulseTime(timeout, ref h, ref l, out int read);
                highTime = h[0]; lowTime = l[0];
            }
        }
    }
}
