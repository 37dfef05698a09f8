/*
 * Drives the Hartbus master end to end and checks its frame and address encoding byte by byte. The
 * integration test links two pseudo-terminals through an external relay process and runs a Python
 * device script on one end. It then sends commands 0, 1, 3 and 40 through a HartbusMaster on the
 * other end and parses each reply. The remaining tests build frames with Reply and the request
 * types, and check their bytes, their parsing and how bad replies are rejected, with no port
 * involved.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Norletec.Instruments.Hartbus;
using Xunit;

namespace Norletec.Tests
{
    public class HartbusTests
    {
        /// <summary>
        /// Long-frame address shared by the offline tests: master 1, no burst, device type 0x2612,
        /// unique id 0xA1B2. In bytes this is A6 12 00 A1 B2, as the command 40 frame below shows.
        /// </summary>
        static readonly HartbusAddress Device = new HartbusAddress(1, false, 0x2612, 0xA1B2);

        /// <summary>
        /// Builds a complete reply frame from Device with delimiter 0x86 and no expansion, so the
        /// response constructors can be fed bytes without a port.
        /// </summary>
        static byte[] Reply(byte command, params byte[] data)
        {
            return new HartbusMessage(Device, new HartbusDelimiter(0x86), null, command, data).GetBytes();
        }

        /// <summary>
        /// Walks up from the test binary folder, one parent at a time, until a folder holding
        /// "stubs" is found, and returns that stubs path.
        /// </summary>
        static string Stubs()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs"))) dir = dir.Parent;
            return Path.Combine(dir.FullName, "stubs");
        }

        /// <summary>
        /// Output is redirected so the test can read the device script's ready line;
        /// UseShellExecute must be false for redirection to work.
        /// </summary>
        static Process Start(string file, string args)
        {
            return Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true });
        }

        /// <summary>
        /// Sends one request and polls ReadFrame every 20 ms for up to five seconds. A null frame
        /// means no complete frame has arrived yet. If none arrives in time, a TimeoutException
        /// ends the test instead of letting it hang.
        /// </summary>
        static byte[] Ask(HartbusMaster master, HartbusMessage request)
        {
            master.Port.WriteFrame(request.GetBytes());
            for (var end = DateTime.Now.AddSeconds(5); DateTime.Now < end; Thread.Sleep(20))
            {
                var frame = master.Port.ReadFrame();
                if (null != frame) return frame;
            }
            throw new TimeoutException();
        }

        [Fact]
        public void Requests0_1_3_40ThroughTheMasterGetParsedRepliesAlsoAfterAReopen()
        {
            // A fresh folder per run keeps the pty links of parallel or earlier runs out of the
            // way; the finally block deletes it.
            string dir = Path.Combine(Path.GetTempPath(), "hart" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string host = Path.Combine(dir, "host"), field = Path.Combine(dir, "field");
            // The relay process creates two linked raw ptys with echo off, reachable through the
            // symlinks host and field; bytes written on one side come out on the other.
            var socat = Start("socat", $"pty,raw,echo=0,link={host} pty,raw,echo=0,link={field}");
            Process device = null;
            try
            {
                // The links appear only after the relay has started, so this waits up to five
                // seconds for both to exist before the device script opens field.
                for (var end = DateTime.Now.AddSeconds(5); !(File.Exists(host) && File.Exists(field)) && DateTime.Now < end;) Thread.Sleep(20);
                device = Start("python3", $"\"{Path.Combine(Stubs(), "hart_device.py")}\" {field}");
                // The script's first output line is taken as its ready signal; if no line comes
                // within 10 s the assertion fails before any request is sent.
                Assert.True(device.StandardOutput.ReadLineAsync().Wait(10000));
                using (var master = HartbusMaster.Open(null, host))
                {
                    // Command 0 needs no address, so the device type and unique id are learned
                    // from its reply and used to build the long address for all later commands.
                    var r0 = new HartbusResponse00(Ask(master, new HartbusRequest00()));
                    Assert.True(r0.IsValid());
                    Assert.Equal(0x2612u, r0.DeviceType);
                    Assert.Equal(0xA1B2u, r0.UniqueDeviceIdentifier);

                    var address = new HartbusAddress(1, false, r0.DeviceType, r0.UniqueDeviceIdentifier);
                    var r1 = new HartbusResponse01(Ask(master, new HartbusRequest01(address)));
                    Assert.True(r1.IsValid());
                    Assert.Equal(32, r1.PrimaryUnit);
                    Assert.Equal(21.5f, r1.PrimaryValue);

                    var r3 = new HartbusResponse03(Ask(master, new HartbusRequest03(address)));
                    Assert.True(r3.IsValid());
                    // Expected loop current is 4 + 16 × 0.215 = 7.44, compared to four decimal
                    // places because float arithmetic does not give it exactly.
                    Assert.Equal(4.0f + 16.0f * 0.215f, r3.CurrentLoop, 4);
                    Assert.Equal(21.5f, r3.PrimaryValue);
                    Assert.Equal(12, r3.SecondaryUnit);
                    Assert.Equal(1013.25f, r3.SecondaryValue);
                    Assert.Equal(0.5f, r3.QuaternaryValue);
                    // The reply's address must round-trip to the same five bytes as the one the
                    // request was built from.
                    Assert.Equal(address.GetBytes(), r3.Address.GetBytes());

                    // Command 40 is built with DisableClFix(12.0f), and the reply's Current must
                    // echo that 12.0.
                    var fix = new HartbusRequest40(address);
                    fix.DisableClFix(12.0f);
                    Assert.Equal(12.0f, new HartbusResponseClBase(Ask(master, fix)).Current);

                    // Close followed by Open on the same master object checks that it can be
                    // reused after a reopen.
                    master.Close();
                    // The pty keeps odd parity without its enable bit, which Mono refuses at the next open.
                    Start("stty", $"-F {host} -parodd").WaitForExit();
                    // The stty call before this line has to finish first, or the open below meets
                    // the parity setting the inline comment describes.
                    master.Open();
                    // Twelve 0xFF bytes, the same value the request frames use as preamble, are
                    // written into the field side, so they reach the host before the next reply
                    // and the master has to get past them.
                    using (var line = new FileStream(field, FileMode.Open, FileAccess.Write)) line.Write(Enumerable.Repeat((byte)0xFF, 12).ToArray(), 0, 12);
                    // Gives the stray bytes time to arrive at the host side before the request is
                    // sent.
                    Thread.Sleep(300);
                    Assert.Equal(21.5f, new HartbusResponse01(Ask(master, new HartbusRequest01(address))).PrimaryValue);
                }
                // Opening a path that does not exist must surface as an IOException or a subclass,
                // not as some other exception.
                Assert.ThrowsAny<IOException>(() => HartbusMaster.Open(null, Path.Combine(dir, "none")));
            }
            finally
            {
                // The device script is null if the test failed before starting it; each running
                // process is killed and waited on briefly so the folder can be deleted.
                foreach (var p in new[] { device, socat }.Where(p => null != p))
                {
                    if (!p.HasExited) p.Kill();
                    p.WaitForExit(2000);
                }
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AddressesPackMasterBurstDeviceTypeAndUniqueIdAndReadThemBack()
        {
            // Encode then decode: the first byte 0xE6 is 0x80 (master 1) | 0x40 (burst) | 0x26,
            // the low six bits of the device type's high byte.
            var a = new HartbusAddress(new HartbusAddress(1, true, 0x2612, 0xA1B2C3).GetBytes());
            Assert.Equal(new byte[] { 0xE6, 0x12, 0xA1, 0xB2, 0xC3 }, a.GetBytes());
            Assert.Equal(1, a.Master);
            Assert.True(a.BurstMode);
            // Only the low 14 bits of DeviceTypeCode are compared, matching the six plus eight
            // bits that fit into the first two address bytes.
            Assert.Equal(0x2612ul, a.DeviceTypeCode & 0x3fff);
            Assert.Equal(0xA1B2C3ul, a.UniqueDeviceIdentifier);

            // The two-argument form gives an address whose GetValue is the second argument, here
            // 5, with master 0.
            var s = new HartbusAddress(0, 5);
            Assert.Equal(0, s.Master);
            Assert.Equal(5ul, s.GetValue());
            Assert.Throws<ArgumentOutOfRangeException>(() => new HartbusAddress(1, 2, 3));
        }

        [Fact]
        public void RequestFramesCarryPreamblesDelimiterAddressExpansionCommandLengthDataAndChecksum()
        {
            // Five 0xFF preambles, delimiter 02, short address 80, command 0, length 0, then the
            // checksum 0x82, which is 02 XOR 80 XOR 00 XOR 00.
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, 0x80, 0x00, 0x00, 0x82 }, new HartbusRequest00().GetBytes());

            var cl = new HartbusRequest40(Device);
            cl.InitDataBytes(4);
            cl.SetCurrent(4.0f);
            // The checksum is the XOR of every byte from the delimiter to the last data byte:
            // 82^A6^12^00^A1^B2^28^04^40^80^00^00 gives C9. The data 40 80 00 00 is 4.0f in
            // big-endian order.
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x82, 0xA6, 0x12, 0x00, 0xA1, 0xB2, 40, 4, 0x40, 0x80, 0, 0, 0xC9 }, cl.GetBytes());

            // One expansion byte 0xE1 is placed before the command; with it the delimiter byte in
            // the frame reads 0xA2.
            var msg = new HartbusMessage(Device, HartbusDelimiter.PrimaryStxLongFrame, new byte[] { 0xE1 }, 0x80, new byte[] { 0, 0, 7 });
            var bytes = msg.GetBytes();
            Assert.Equal(0xA2, bytes[5]);
            // After the five preambles, the delimiter and the five address bytes, offset 11 holds
            // the expansion byte, then the command and the data length 3.
            Assert.Equal(new byte[] { 0xE1, 0x80, 3 }, bytes.Skip(11).Take(3).ToArray());
            var back = HartbusMessage.Parse(bytes);
            Assert.Equal(0x80, back.Command);
            Assert.Equal(new byte[] { 0xE1 }, back.Expansion);
            Assert.Equal(7, back.GetData8(2));
            // A frame with no data parses to DataLength 0, not to an error.
            Assert.Equal(0, HartbusMessage.Parse(new HartbusRequest00().GetBytes()).DataLength);
        }

        [Fact]
        public void RepliesAreCheckedForPreamblesChecksumStatusAndLength()
        {
            // Data is two zero status bytes, unit 32 and the big-endian float 41 AC 00 00, which
            // is 21.5.
            var good = Reply(1, 0, 0, 32, 0x41, 0xAC, 0, 0);
            Assert.Equal(21.5f, new HartbusResponse01(good).PrimaryValue);

            // Dropping the first preamble byte makes the frame fail the preamble check in the
            // constructor.
            Assert.Throws<ArgumentException>(() => new HartbusResponse01(good.Skip(1).ToArray()));
            var bad = (byte[])good.Clone();
            // Flipping the lowest bit of the last byte, the checksum, must be caught.
            bad[bad.Length - 1] ^= 1;
            Assert.Throws<ArgumentException>(() => new HartbusResponse01(bad));
            // A nonzero status byte, 64 in the first or 0x10 in the second, makes the constructor
            // throw, the same way a frame error does.
            Assert.Throws<ArgumentException>(() => new HartbusResponse01(Reply(1, 64, 0, 32, 0x41, 0xAC, 0, 0)));
            Assert.Throws<ArgumentException>(() => new HartbusResponse01(Reply(1, 0, 0x10, 32, 0x41, 0xAC, 0, 0)));

            // A reply that is one data byte short still constructs, but IsValid reports false; a
            // length problem is not an exception.
            Assert.False(new HartbusResponse01(Reply(1, 0, 0, 32, 0x41, 0xAC, 0)).IsValid());
            Assert.False(new HartbusResponse00(Reply(0, new byte[24])).IsValid());
            Assert.True(new HartbusResponse02(Reply(2, new byte[10])).IsValid());
        }
    }
}
