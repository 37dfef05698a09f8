/*
 * Exercises the instrument library end to end over simulated FTDI ports. Each test gets a fresh
 * AdxDevice, connected through ADX0 to an AdxInstrument that is attached before connecting, and
 * checks what the driver reads back from it. Tests that need odd or absent replies instead attach
 * a scripted FarEnd to ADX3 and open only that port. The "ADX0" collection makes xUnit run these
 * tests one after another, and Dispose releases the device after each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norletec.Instruments;
using Norletec.Instruments.Drivers;
using Norletec.Measurement;
using Xunit;

namespace Norletec.Tests
{
    /// <summary>
    /// The instrument library through AdxDevice, AdxPort, FtdiChannel and the simulated FTDI
    /// port ADX0 with the stand-in instrument.
    /// </summary>
    [Collection("ADX0")]
    public class AdxDeviceTests : IDisposable
    {
        /// <summary>
        /// xUnit builds the class anew for every test, so each test gets its own connected device.
        /// </summary>
        private readonly AdxDevice device;

        public AdxDeviceTests()
        {
            // Attaching must come before the device is built so that Connect finds an instrument
            // on ADX0. Because a new AdxInstrument is attached for each test, task, module and
            // store changes made by one test do not carry over into the next.
            FTD2XX.Attach("ADX0", new AdxInstrument());
            // The first test expects PortName to read ADX0 after Connect, even though the device
            // is created with "Auto" rather than a port name.
            device = new AdxDevice(null, "Auto", AdxDevice.DefaultBaudrate);
            device.Connect();
        }

        public void Dispose() => device.Dispose();

        /// <summary>
        /// Answers every request with the given text as parameter, after dropping the first
        /// requests, or none at all when the answer is null.
        /// </summary>
        private class FarEnd : FTD2XX.IFarEnd
        {
            /// <summary>
            /// The number of leading requests that get no reply.
            /// </summary>
            public int Drop;
            /// <summary>
            /// When this is null, no request is ever answered.
            /// </summary>
            public string Answer;
            /// <summary>
            /// Counts every request, dropped or answered.
            /// </summary>
            public int Requests;

            public byte[] Receive(byte[] bytes)
            {
                // The request is decoded before the drop check, so every reply echoes the
                // request's name as name=Answer.
                AdxMessage request = AdxMessage.ByteDeserialize(bytes);
                // Requests++ counts before the comparison. With Drop = 1, the first request
                // returns no bytes, which reads as silence, and the second gets the answer.
                if (Requests++ < Drop || Answer == null) return new byte[0];
                return new AdxMessage(request.Name + "=" + Answer).ByteSerialize().ToArray();
            }
        }

        /// <summary>
        /// Only the port is opened, not Connect, so no identity exchange happens before the test's
        /// own requests. The short TransmitTimeout keeps the silent cases quick.
        /// </summary>
        private static AdxDevice OpenOn(FarEnd farend)
        {
            FTD2XX.Attach("ADX3", farend);
            var other = new AdxDevice(null, "ADX3", AdxDevice.DefaultBaudrate) { TransmitTimeout = 100 };
            other.Port.Open();
            return other;
        }

        [Fact]
        public void ConnectReadsTheIdentityAndAClosedPortThrows()
        {
            Assert.Equal("ADX0", device.PortName);
            Assert.Equal("ADX-SIM", device.Info.Name);
            Assert.Equal("100001", device.Info.SerialNo);
            Assert.Equal("M-01", device.Info.ModuleNo);
            Assert.Equal("1.0.0", device.Info.Software);
            // A positive DurationLast shows that the connect exchange was timed in the port
            // statistics.
            Assert.True(device.PortStatistics.DurationLast > 0);
            device.Disconnect();
            Assert.False(device.IsConnected);
            // After Disconnect, Transmit throws InvalidOperationException, and its message names
            // the port.
            var ex = Assert.Throws<InvalidOperationException>(() => device.Transmit("sys.info", 1));
            Assert.Contains("ADX0", ex.Message);
        }

        [Fact]
        public void CommandsEndAtTheEndMarkerAndAnUnknownCommandGetsTheErrorReply()
        {
            device.Commands.FromDevice();
            Assert.Contains("sys.info", device.Commands.Items);
            Assert.Contains("log.data", device.Commands.Items);
            // The list's end marker must not itself become an item.
            Assert.DoesNotContain("<none>", device.Commands.Items);
            // The three-argument Transmit throws a plain Exception that carries the instrument's
            // error reply, while TryTransmit reports the same failure as false.
            var ex = Assert.Throws<Exception>(() => device.Transmit(new AdxMessage("sys.nothing"), out AdxMessage reply, 1));
            Assert.Contains("!sys.nothing=unknown command", ex.Message);
            Assert.False(device.TryTransmit(new AdxMessage("sys.nothing"), out AdxMessage none, 1));
        }

        [Fact]
        public void StoreWriteIsReadBackAndDefaultRestoresIt()
        {
            device.Stores.FromDevice();
            Assert.Equal(6, device.Stores.Items.Count);
            AdxDeviceStore store = device.Stores.StoreManConfig;
            store.Read();
            Assert.Equal("dxs", store.Type);
            Assert.True(store.CanWrite && store.CanDefault);
            string original = store.ContentOriginal;
            string written = "<config>" + string.Concat(Enumerable.Repeat("<item value=\"1\" />", 20)) + "</config>";
            // The content is built to differ from the original, so HasContentChanged turns true
            // before the write.
            store.ContentCurrent = written;
            Assert.True(store.HasContentChanged);
            store.Write();
            store.Read();
            // Reading back after Write resets the changed flag and makes the written text the new
            // original.
            Assert.False(store.HasContentChanged);
            Assert.Equal(written, store.ContentOriginal);
            // Default brings back the content that was read before the write.
            store.Default();
            Assert.Equal(original, store.ContentCurrent);
            AdxDeviceStore counter = device.Stores.StoreDeviceCounter;
            counter.Read();
            Assert.False(counter.CanWrite);
            // A store without write access throws on Write.
            Assert.Throws<Exception>(() => counter.Write());
            Assert.Contains("<serialno>100001</serialno>", device.Stores.FileContent);
        }

        [Fact]
        public void ModulesReportStateMeasurementsAndErrors()
        {
            device.Modules.FromDevice();
            Assert.Equal(new[] { "power", "sensor", "pump" }, device.Modules.Names);
            AdxDeviceModule pump = device.Modules["pump"];
            Assert.Equal("on", pump.State);
            Assert.Equal(1200.0, pump.Meas.FromDevice()["speed"].Value);
            pump.SetState(false);
            Assert.Equal("off", pump.State);
            // The pump reports a speed of 0 once its state is off.
            Assert.Equal(0.0, pump.Meas.FromDevice()["speed"].Value);
            pump.SetTraceLevel(3);
            Assert.Equal(3u, pump.TraceLevel);
            // Level 9 is rejected. The error table then keys a row by the rejection message, and
            // the test expects its count to be 2.
            Assert.Throws<Exception>(() => pump.SetTraceLevel(9));
            MeasRow errors = pump.Error.FromDevice();
            Assert.Equal(2L, errors["invalid trace level 9"].Value);
        }

        [Fact]
        public void StatusBitsFollowTheInstrumentsStateAndNameTheirBits()
        {
            device.Status.FromDevice();
            Assert.Equal(0UL, device.Status.Value);
            // Before DescriptionsFromDevice has loaded the bit names, asking for active
            // descriptions throws.
            Assert.Throws<Exception>(() => device.Status.GetActiveDescriptions());
            device.Tasks.SetActiveTask("measure", 1);
            device.Transmit("subsys.state[sensor]=off", 1);
            device.Status.FromDevice();
            device.Status.DescriptionsFromDevice();
            // Turning the sensor off sets bit 1, and the active task sets bit 3. Each description
            // is prefixed with its two-digit bit number.
            Assert.Equal(new[] { "01: Module off", "03: Task active" }, device.Status.GetActiveDescriptions());
            // Bits that have no name read "unknown", up to bit 63.
            Assert.Equal("unknown", device.Status.Descriptions[63]);
            Assert.Equal("A", device.Status.AsMeasValueShort.Value);
        }

        [Fact]
        public void LogRecordsDecodeIntoMeasurementRows()
        {
            device.Tasks.SetActiveTask("calibrate", 1);
            device.Logging.FromDevice();
            // Each log record takes 32 bytes.
            Assert.Equal(32, device.Logging.LogItemSize);
            MeasRow row = device.Logging.Items.Last().AsMeasRow;
            // The last record's RefId equals the item count, so RefIds count from 1.
            Assert.Equal((long)device.Logging.Items.Count, row["RefId"].Value);
            Assert.Equal((byte)3, row["event"].Value);
            // Task 2 is calibrate's index in the task list idle, measure, calibrate, service that
            // the tasks test below checks.
            Assert.Equal(2L, row["task"].Value);
            Assert.Equal(21.5, row["temperature"].Value);
            Assert.Equal(8L, row["status"].Value);
            Assert.Equal(false, row["error"].Value);
            Assert.Equal("calibrate", row["text"].Value);
        }

        [Fact]
        public void TasksAreListedAndTheActiveOneIsSetAndRead()
        {
            device.Tasks.FromDevice();
            Assert.Equal(new[] { "idle", "measure", "calibrate", "service" }, device.Tasks.Items);
            Assert.Equal("idle", device.Tasks.GetActiveTask(1));
            device.Tasks.SetActiveTask("service", 1);
            Assert.Equal("service", device.Tasks.GetActiveTask(1));
            // A name that is not in the task list throws.
            Assert.Throws<Exception>(() => device.Tasks.SetActiveTask("sleep", 1));
            // The reset command puts the instrument back into the idle task.
            device.Transmit(AdxDevice.ResetCommand, 1);
            Assert.Equal("idle", device.Tasks.GetActiveTask(1));
        }

        [Fact]
        public void UnitTestsRunOnTheInstrumentWithResultTraceAndTime()
        {
            device.UnitTests.FromDevice();
            Assert.Equal(new[] { "stores", "modules", "tasks", "log" }, device.UnitTests.Groups);
            AdxDeviceUnitTest test = device.UnitTests.FindbyGroup("modules").First();
            Assert.Equal("modules.state", test.Fullname);
            test.Execute(20);
            // Execute(20) leaves TransmitTimeout at 20000, so the argument is scaled by 1000
            // before being stored as the timeout.
            Assert.Equal(20000u, device.TransmitTimeout);
            Assert.True(test.IsComplete && !test.HasError);
            device.Modules.FromDevice();
            // With power off, the same unit test fails. Its first trace entry carries the "[E] "
            // prefix and the message "off: power".
            device.Modules["power"].SetState(false);
            test.Execute(20);
            Assert.True(test.HasError && !test.IsComplete);
            Assert.Equal("[E] ", test.Trace[0].ColorPrefix);
            Assert.Equal("off: power", test.Trace[0].Message);
            Assert.True(test.TotalExecuteTime > TimeSpan.Zero);
        }

        [Fact]
        public void MeasurementsOfAllModulesJoinIntoOneRowPerModule()
        {
            MeasRowCollection first = device.Meas.FromDevice();
            Assert.Equal(3, first.Count);
            // The group is the identity name, " #", and the serial number.
            Assert.Equal("ADX-SIM #100001", first[1].Group);
            device.Modules["sensor"].SetState(false);
            MeasRowCollection second = device.Meas.FromDevice();
            // FromDevice refills the same collection rather than returning a new one, so a caller
            // that holds the first result sees the update.
            Assert.Same(first, second);
            Assert.Equal(3, second.Count);
            Assert.Equal(0.0, second.Single(w => w.Name == "sensor")["temperature"].Value);
        }

        [Fact]
        public void RetriesOutlastASilentInstrumentAndTheTimeoutEndsThem()
        {
            device.TransmitTimeout = 100;
            device.Tasks.SetActiveTask("measure", 1);
            // BootProgram leaves the instrument in the idle task, as a reset does.
            device.BootProgram(10);
            Assert.Equal("idle", device.Tasks.GetActiveTask(1));
            using (AdxDevice other = OpenOn(new FarEnd { Drop = 1, Answer = "x" }))
            {
                // With one attempt allowed, the dropped first request ends in TimeoutException.
                // The second Transmit is FarEnd's second request and gets "x".
                Assert.Throws<TimeoutException>(() => other.Transmit("a", 1));
                Assert.Equal("x", other.Transmit("a", 1).Parameter);
            }
        }

        [Fact]
        public void ListsEndAtTheirIndexLimitOrQuietlyAtAFailedCommandRead()
        {
            // Every reply is "a;b;1", so the command list never reaches its end marker. FromDevice
            // throws after 100 items, which is the index limit, while the store list throws and
            // stays empty.
            using (AdxDevice other = OpenOn(new FarEnd { Answer = "a;b;1" }))
            {
                Assert.Throws<Exception>(() => other.Commands.FromDevice());
                Assert.Equal(100, other.Commands.Items.Count);
                Assert.Throws<Exception>(() => other.Stores.FromDevice());
                Assert.Empty(other.Stores.Items);
            }
            // When nothing answers at all, reading the command list ends without throwing and with
            // no items.
            using (AdxDevice other = OpenOn(new FarEnd { Answer = null }))
            {
                other.Commands.FromDevice();
                Assert.Empty(other.Commands.Items);
            }
        }
    }
}
