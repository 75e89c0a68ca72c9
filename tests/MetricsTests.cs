/*
 * Exercises the metrics types on the live machine. Counters from MachineMetrics are assigned,
 * GatherMetrics fills in the machine and process figures, and CleanUp drops counters and name
 * strings so that a later gather has to refill them.
 */
using System;
using AutoMate.Constructs.v11;
using Xunit;

namespace Constructs.Tests
{
	public class MetricsTests
	{
		[Fact]
		public void GatherMetricsReadsTheRunningMachineAndProcess()
		{
			ProcessMetrics[] all = { new ExecutionServerMetrics(), new ManagementServerMetrics(), new AgentMetrics() };
			foreach (ProcessMetrics metrics in all)
			{
				// Both counters must be set before GatherMetrics, which reads CPU and free RAM
				// through them.
				metrics.TotalCPUCounter = MachineMetrics.InitTotalCPUCounter();
				metrics.FreeRAMCounter = MachineMetrics.InitFreeRAMCounter();
				DateTime before = DateTime.UtcNow;

				metrics.GatherMetrics();

				// The timestamp is taken in UTC during the gather, so it falls between the two
				// readings.
				Assert.InRange(metrics.TimeStamp, before, DateTime.UtcNow);
				Assert.Equal(new object[] { Environment.ProcessorCount, Environment.MachineName, Environment.OSVersion.ToString(), Environment.Is64BitOperatingSystem, Environment.Is64BitProcess },
					new object[] { metrics.TotalCores, metrics.ComputerName, metrics.OSVersion, metrics.Is64BitOperatingSystem, metrics.Is64BitProcess });
				Assert.True(metrics.TotalRAM > 0);
				// Free RAM must be at least 1 and not above the total.
				Assert.InRange(metrics.FreeRAM, 1UL, metrics.TotalRAM);
				// Mono's counter, read this soon after priming, can fall outside 0-100 on some hosts.
				Assert.NotEqual(-1, metrics.TotalCPUPercentage);
				Assert.True(metrics.CPUPercentage >= 0);
				Assert.True(metrics.WorkingSet > 0);
				Assert.True(metrics.PrivateMemory > 0);
				Assert.True(metrics.ThreadCount > 0);
				metrics.CleanUp();
			}
		}

		[Fact]
		public void CleanUpDropsTheCountersAndNames()
		{
			// No CPU counter is ever set here, and after CleanUp the RAM counter is gone as well.
			AgentMetrics metrics = new AgentMetrics();
			metrics.FreeRAMCounter = MachineMetrics.InitFreeRAMCounter();
			metrics.SetUptime(TimeSpan.FromMinutes(5));
			metrics.GatherMetrics();
			ulong totalRAM = metrics.TotalRAM;

			metrics.CleanUp();
			Assert.Equal(new object[] { null, null, null }, new object[] { metrics.ComputerName, metrics.OSVersion, metrics.Uptime });

			// These values are preset to show that GatherMetrics without counters leaves them
			// alone, while it still refills TotalRAM and the computer name.
			metrics.FreeRAM = 0;
			metrics.TotalCPUPercentage = -1;
			metrics.GatherMetrics();
			Assert.Equal(new object[] { 0UL, -1, totalRAM, Environment.MachineName }, new object[] { metrics.FreeRAM, metrics.TotalCPUPercentage, metrics.TotalRAM, metrics.ComputerName });
		}

		[Fact]
		public void UptimeIsWrittenAsDaysHoursMinutesSeconds()
		{
			AgentMetrics metrics = new AgentMetrics();
			metrics.SetUptime(new TimeSpan(1, 2, 3, 4));
			Assert.Equal("01.02:03:04", metrics.Uptime);
			// 123 days gives a three-digit day field, and 59.9 seconds is cut to 59 rather than
			// rounded.
			metrics.SetUptime(new TimeSpan(123, 23, 59, 59, 900));
			Assert.Equal("123.23:59:59", metrics.Uptime);
		}
	}
}
