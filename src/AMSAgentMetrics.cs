/*
 * Collects machine and current-process health figures into serializable snapshot objects, with
 * server- and agent-specific subclasses adding counters that callers fill in.
 * MachineMetrics.GatherMetrics stamps the time, fills values that never change (cores, name, OS,
 * total RAM) only while they still hold their sentinel, and reads CPU and free RAM only when the
 * matching performance counter has been assigned. ProcessMetrics.GatherMetrics runs the machine
 * pass first, then samples the current process's CPU on a background task while it reads memory,
 * handle and thread figures. CleanUp disposes the assigned counters and clears cached strings, so
 * the next GatherMetrics reloads them.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using AutoMate.Utilities.v11;

namespace AutoMate.Constructs.v11
{
    [DataContract]
    public abstract class MachineMetrics
    {
        #region Constants...

        /// <summary>
        /// Divisor that turns byte counts into KB for every memory figure here; for example
        /// 8,589,934,592 bytes / 1024 = 8,388,608. Integer division drops any remainder.
        /// </summary>
        protected const int KILOBYTE = 1024;

        #endregion



        #region Fields...

        /// <summary>
        /// Placeholder until the first GatherMetrics call, which replaces it with the current UTC
        /// time.
        /// </summary>
        private DateTime timeStamp = InfoManager.GetMinDateTime();

        [DataMember]
        public DateTime TimeStamp
        {
            get { return timeStamp; }
            set { timeStamp = value; }
        }

        [DataMember]
        public string ComputerName { get; set; }

        [DataMember]
        public bool Is64BitOperatingSystem { get; set; }

        [DataMember]
        public string OSVersion { get; set; }

        /// <summary>
        /// -1 means no reading was taken; it stays -1 while no CPU counter is assigned.
        /// </summary>
        protected int m_TotalCPUPercentage = -1;
        [DataMember]
        public int TotalCPUPercentage
        {
            get { return m_TotalCPUPercentage; }
            set { m_TotalCPUPercentage = value; }
        }

        /// <summary>
        /// -1 is the sentinel that makes GatherMetrics read Environment.ProcessorCount once;
        /// CleanUp does not reset it.
        /// </summary>
        protected int m_TotalCores = -1;
        [DataMember]
        public int TotalCores
        {
            get { return m_TotalCores; }
            set { m_TotalCores = value; }
        }

        protected ulong m_FreeRAM = 0;
        [DataMember]
        public ulong FreeRAM
        {
            get { return m_FreeRAM; }
            set { m_FreeRAM = value; }
        }

        /// <summary>
        /// 0 is the sentinel that makes GatherMetrics read total physical memory only once per
        /// object.
        /// </summary>
        protected ulong m_TotalRAM = 0;
        [DataMember]
        public ulong TotalRAM
        {
            get { return m_TotalRAM; }
            set { m_TotalRAM = value; }
        }

        /// <summary>
        /// Set-only, assigned from InitTotalCPUCounter; once assigned, this object disposes it in
        /// CleanUp.
        /// </summary>
        private System.Diagnostics.PerformanceCounter m_TotalCPUCounter = null;
        public System.Diagnostics.PerformanceCounter TotalCPUCounter
        {
            set { m_TotalCPUCounter = value; }
        }

        private System.Diagnostics.PerformanceCounter m_FreeRAMCounter = null;
        public System.Diagnostics.PerformanceCounter FreeRAMCounter
        {
            set { m_FreeRAMCounter = value; }
        }

        #endregion



        #region Clean Up Methods...

        /// <summary>
        /// Disposes and nulls each assigned counter, so calling CleanUp twice is harmless and later
        /// GatherMetrics calls skip the CPU and free-RAM reads until new counters are set. Clearing
        /// ComputerName and OSVersion makes the next GatherMetrics fetch them again.
        /// </summary>
        public virtual void CleanUp()
        {
            if (m_TotalCPUCounter != null)
            {
                m_TotalCPUCounter.Dispose();
                m_TotalCPUCounter = null;
            }

            if (m_FreeRAMCounter != null)
            {
                m_FreeRAMCounter.Dispose();
                m_FreeRAMCounter = null;
            }

            ComputerName = null;
            OSVersion = null;
        }

        #endregion



        #region Methods...

        public virtual void GatherMetrics()
        {
            TimeStamp = DateTime.UtcNow;

            // Cores, name and OS are fetched only while still at their sentinels, so repeated
            // calls reuse the cached values.
            if (TotalCores == -1)
                TotalCores = Environment.ProcessorCount;

            if (ComputerName == null)
                ComputerName = Environment.MachineName;

            if (OSVersion == null)
                OSVersion = Environment.OSVersion.ToString();

            // Unlike the cached values above, this one is read on every call.
            Is64BitOperatingSystem = Environment.Is64BitOperatingSystem;

            if (TotalRAM == 0)
            {
                var ci = new Microsoft.VisualBasic.Devices.ComputerInfo();
                TotalRAM = ci.TotalPhysicalMemory/KILOBYTE;
            }

            if (m_TotalCPUCounter != null)
            {
                // NextValue reports usage since the previous read; the int cast truncates, so 37.8
                // becomes 37.
                TotalCPUPercentage = (int)m_TotalCPUCounter.NextValue();
            }

            if (m_FreeRAMCounter != null)
            {
                // The value comes from ComputerInfo, in KB like TotalRAM, rather than from the
                // counter's own reading.
                var ci = new Microsoft.VisualBasic.Devices.ComputerInfo();
                FreeRAM = ci.AvailablePhysicalMemory/KILOBYTE;
            }
        }

        /// <summary>
        /// Tries the "Processor" category first; if that constructor throws, it uses "Processor
        /// Information" instead. An exception from that second attempt is not caught and reaches
        /// the caller.
        /// </summary>
        public static System.Diagnostics.PerformanceCounter InitTotalCPUCounter()
        {
            System.Diagnostics.PerformanceCounter perfCounter = null;
            try
            {
                perfCounter = new System.Diagnostics.PerformanceCounter("Processor", "% Processor Time", "_Total");
            }
            catch (Exception)
            {
                perfCounter = new System.Diagnostics.PerformanceCounter("Processor Information", "% Processor Time", "_Total");
            }
            // A rate counter's first NextValue has no earlier sample to compare with, so this
            // priming read gives the first GatherMetrics read a baseline.
            perfCounter.NextValue();

            return perfCounter;
        }

        public static System.Diagnostics.PerformanceCounter InitFreeRAMCounter()
        {
            // GatherMetrics reads the free RAM only while this counter is assigned.
            System.Diagnostics.PerformanceCounter perfFreeRAMCounter = new System.Diagnostics.PerformanceCounter("Memory", "Available Bytes");

            return perfFreeRAMCounter;
        }

        #endregion
    }

    /// <summary>
    /// Adds figures for the current process on top of the machine-wide ones.
    /// </summary>
    [DataContract]
    public abstract class ProcessMetrics : MachineMetrics
    {
        [DataMember]
        public int CPUPercentage { get; set; }

        [DataMember]
        public long WorkingSet { get; set; }

        [DataMember]
        public long PrivateMemory { get; set; }

        [DataMember]
        public int HandleCount { get; set; }

        [DataMember]
        public int ThreadCount { get; set; }

        [DataMember]
        public bool Is64BitProcess { get; set; }

        protected string m_Uptime;
        [DataMember]
        public string Uptime
        {
            get { return m_Uptime; }
            set { m_Uptime = value; }
        }

        #region Clean Up Methods...

        /// <summary>
        /// Runs the machine-level clean-up first, then clears the uptime text.
        /// </summary>
        public override void CleanUp()
        {
            base.CleanUp();

            m_Uptime = null;
        }

        #endregion



        #region Methods...

        public override void GatherMetrics()
        {
            // Machine figures come first, so one call fills both levels.
            base.GatherMetrics();

            Is64BitProcess = Environment.Is64BitProcess;

            var process = Process.GetCurrentProcess();

            // The CPU sample runs on its own task so its 100 ms sleep overlaps the memory, handle
            // and thread reads below.
            var cpuCalculationTask = System.Threading.Tasks.Task.Factory
                .StartNew(() =>
                {
                    // Gets usage using current process
                    var p = Process.GetCurrentProcess();
                    var startTotalProcessorTime = p.TotalProcessorTime;

                    System.Threading.Thread.Sleep(100);

                    // Re-reading the same Process object gives the updated processor time.
                    var endTotalProcessorTime = p.TotalProcessorTime;
                    var totalProcessorTime = endTotalProcessorTime - startTotalProcessorTime;

                    // Processor time per core during the 100 ms window, which equals a percentage.
                    // Example: 200 ms of CPU on 4 cores gives 200 / 4 = 50.
                    CPUPercentage = (int)(totalProcessorTime.TotalMilliseconds / Environment.ProcessorCount);

                    p.Dispose();
                });

            // Read from the process itself, in KB: the working set and the private bytes. The
            // "Process" counters are keyed by process name on Windows but by process ID under
            // Mono, where a name gives 0.
            WorkingSet = process.WorkingSet64 / KILOBYTE;
            PrivateMemory = process.PrivateMemorySize64 / KILOBYTE;

            HandleCount = process.HandleCount;

            ThreadCount = process.Threads.Count;

            // The task uses its own Process instance, so disposing this one before the wait does
            // not affect it.
            process.Dispose();

            // Blocks until CPUPercentage is set; an exception inside the task is rethrown here
            // wrapped in an AggregateException.
            cpuCalculationTask.Wait();
        }

        /// <summary>
        /// Formats as days.hours:minutes:seconds with two-digit fields; 1 day, 2 h, 3 min, 4 s
        /// gives "01.02:03:04".
        /// </summary>
        public void SetUptime(TimeSpan theTimeSpan)
        {
            Uptime = string.Format("{0:dd\\.hh\\:mm\\:ss}", theTimeSpan);
        }

        #endregion
    }



    /// <summary>
    /// Adds execution-server counts that callers set; GatherMetrics does not fill them.
    /// </summary>
    [DataContract]
    public class ExecutionServerMetrics : ProcessMetrics
    {
        [DataMember]
        public int ConnectedAgentsCount { get; set; }

        [DataMember]
        public bool GlobalTriggeringEnabled { get; set; }

        [DataMember]
        public int WorkflowInstanceCount { get; set; }

        [DataMember]
        public int PeakWorkflowInstanceCount { get; set; }

        [DataMember]
        public long LifetimeWorkflowInstanceCount { get; set; }

        [DataMember]
        public long QueuedWorkflowInstanceCount { get; set; }

        [DataMember]
        public int TaskInstanceCount { get; set; }

        [DataMember]
        public int PeakTaskInstanceCount { get; set; }

        [DataMember]
        public long LifetimeTaskInstanceCount { get; set; }

        [DataMember]
        public long QueuedTaskInstanceCount { get; set; }

        [DataMember]
        public int ProcessInstanceCount { get; set; }

        [DataMember]
        public int PeakProcessInstanceCount { get; set; }

        [DataMember]
        public long LifetimeProcessInstanceCount { get; set; }

        [DataMember]
        public long QueuedProcessInstanceCount { get; set; }
    }



    /// <summary>
    /// Adds management-server client and bridge state, set by callers.
    /// </summary>
    [DataContract]
    public class ManagementServerMetrics : ProcessMetrics
    {
        [DataMember]
        public int ConnectedClientsCount { get; set; }

        [DataMember]
        public bool CommBridgeConnected { get; set; }
    }



    /// <summary>
    /// Adds agent identity and task and trigger counts, set by callers.
    /// </summary>
    [DataContract]
    public class AgentMetrics : ProcessMetrics
    {
        [DataMember]
        public string AgentName { get; set; }

        [DataMember]
        public string AgentID { get; set; }

        [DataMember]
        public int TaskInstanceCount { get; set; }

        [DataMember]
        public int PeakTaskInstanceCount { get; set; }

        [DataMember]
        public long LifetimeTaskInstanceCount { get; set; }

        [DataMember]
        public long QueuedTaskInstanceCount { get; set; }

        [DataMember]
        public int TriggersMonitoredCount { get; set; }

        [DataMember]
        public long LifetimeTriggersFiredCount { get; set; }
    }
}
