/*
 * Covers the Modbus driver, its value wrapper, the mode and parity texts, and RTU and ASCII
 * framing. The device test places a ModbusSlave under the port name ADX1 through FTD2XX.Attach,
 * fills registers, and reads them back with function 04 and 08 calls in both modes. The framing
 * test checks exact bytes and that short or corrupted frames parse to null instead of throwing.
 */
using System;
using System.Linq;
using System.Text;
using Norletec.Instruments.Drivers;
using Norletec.Instruments.Modbus;
using Norletec.Measurement;
using Xunit;

namespace Norletec.Tests
{
    public class ModbusTests
    {
        [Theory]
        [InlineData(ModbusMode.Rtu, 8)]
        [InlineData(ModbusMode.Ascii, 7)]
        public void TheDeviceReadsInputRegistersAndDiagnosticsFromTheSlave(ModbusMode mode, int databits)
        {
            // Slave address 7 answers in the same mode as the device under test.
            var slave = new ModbusSlave(7, mode);
            // BitConverter gives little-endian bytes on the usual platforms; reversing them stores
            // 21.5 as 41 AC 00 00 across registers 0 and 1.
            slave.Hold(0, Enumerable.Reverse(BitConverter.GetBytes(21.5f)).ToArray());
            slave.Hold(2, 0x12, 0x34, 0x56, 0x78);
            slave.Hold(4, Encoding.ASCII.GetBytes("NT-4711"));
            FTD2XX.Attach("ADX1", slave);
            using (var device = new ModbusDevice("ADX1", 19200) { Mode = mode, Parity = ModbusParity.Odd })
            {
                // ASCII mode uses 7 data bits and RTU uses 8, as the two InlineData rows expect.
                Assert.Equal(databits, device.Port.Databits);
                device.Connect();
                // Input address 30001 reads register 0, 30003 reads register 2 and 30005 reads
                // register 4, the three regions filled above.
                Assert.Equal(21.5f, device.ReadFct04Float(7, 30001));
                Assert.Equal(0x12345678u, device.ReadFct04UInt32(7, 30003));
                Assert.Equal("NT-4711", device.ReadFct04String(7, 30005, 8));
                // Data starts with the byte count 4, followed by the float's four bytes.
                Assert.Equal(new byte[] { 4, 0x41, 0xAC, 0, 0 }, device.ReadFct04Multiple(7, 30001, 4).Data);
                Assert.Equal(0, device.ReadFct08(7, 0));
                // An address with no register behind it gets an exception reply: function 0x84 is
                // 0x04 with the high bit set.
                Assert.Equal(0x84, device.ReadFct04Multiple(7, 30100, 2).Function);
                // Changing Mode while connected throws InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => device.Mode = ModbusMode.Rtu);
                device.Disconnect();
            }
        }

        [Fact]
        public void ValuesBecomeMeasValuesOfTheirContentType()
        {
            var f = new ModbusValue("temp", 30001, 21.5, "C").AsMeasValue;
            Assert.Equal(21.5, f.Value);
            Assert.Equal("C", f.Unit);
            Assert.Equal(States.Valid, f.State);
            Assert.Equal((ushort)3, new ModbusValue("n", 30003, (ushort)3).AsMeasValue.Value);
            Assert.Equal("NT", new ModbusValue("id", 30005, 4, "NT", "").AsMeasValue.Value);
        }

        [Fact]
        public void ModeAndParityTextsParseBackAndUnknownTextsThrow()
        {
            // Every enum member must survive AdxFormat then AdxParse, so a new member without a
            // text fails here.
            foreach (ModbusMode m in Enum.GetValues(typeof(ModbusMode))) Assert.Equal(m, ModbusModeExtensions.AdxParse(m.AdxFormat()));
            foreach (ModbusParity p in Enum.GetValues(typeof(ModbusParity))) Assert.Equal(p, ModbusParityExtensions.AdxParse(p.AdxFormat()));
            // Assert.Throws needs the exact type, so the parsers must throw Exception itself, not
            // a subclass.
            Assert.Throws<Exception>(() => ModbusModeExtensions.AdxParse("Binary"));
            Assert.Throws<Exception>(() => ModbusParityExtensions.AdxParse("Mark"));
        }

        [Fact]
        public void FramesCarryCrcOrLrcAndIncompleteOrCorruptFramesGiveNull()
        {
            var tx = new ModbusMessage(1, 0x04);
            tx.SetDataUInt16(0, 0);
            tx.SetDataUInt16(2, 1);
            var rtu = tx.ToRtuBytes();
            // Slave 1, function 4, start 0, count 1, then the two CRC bytes 31 CA.
            Assert.Equal(new byte[] { 1, 4, 0, 0, 0, 1, 0x31, 0xCA }, rtu);
            // The ASCII frame is ':' then hex digits, then the LRC and CR LF. The LRC FA is the
            // two's complement of 01+04+00+00+00+01 = 06.
            Assert.Equal(":010400000001FA\r\n", Encoding.ASCII.GetString(tx.ToAsciiBytes().ToArray()));

            Assert.Equal(tx.Data, ModbusMessage.FromRtuBytes(rtu).Data);
            // Seven of the eight bytes form an incomplete frame, which gives null.
            Assert.Null(ModbusMessage.FromRtuBytes(rtu.Take(7).ToList()));
            // One flipped data bit no longer matches the CRC, so the parse gives null.
            rtu[3] ^= 1;
            Assert.Null(ModbusMessage.FromRtuBytes(rtu));

            var ascii = ModbusMessage.FromAsciiBytes(Encoding.ASCII.GetBytes(":010400000001FA\r\n").ToList());
            Assert.Equal(new byte[] { 0, 0, 0, 1 }, ascii.Data);
            // Without the CR LF end the ASCII frame is incomplete, and with the LRC changed to FB
            // it fails the check; both give null.
            Assert.Null(ModbusMessage.FromAsciiBytes(Encoding.ASCII.GetBytes(":010400000001FA").ToList()));
            Assert.Null(ModbusMessage.FromAsciiBytes(Encoding.ASCII.GetBytes(":010400000001FB\r\n").ToList()));
        }
    }
}
