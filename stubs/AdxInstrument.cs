// Stand-in for an ADX instrument at the far end of a simulated FTDI port (see FTD2XX.cs): it
// answers the text protocol of AdxMessage from its own state (identity, commands, stores,
// modules, status, tasks, unit tests, log records, boot and reset).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Norletec.Instruments.Drivers
{
    public class AdxInstrument : FTD2XX.IFarEnd
    {
        private const string None = "<none>";
        private const int ChunkSize = 128;
        private const int LogRecordSize = 32;

        private class Store
        {
            public string Remarks, Type, Access, Default, Content;
            public uint MaxSize, MinEventCount;
            public StringBuilder Written = new StringBuilder();
            public int NextChunk;
        }

        private class Module
        {
            public string Name, Remarks, State = "on";
            public int Trace;
            public (string Name, double Value, string Unit)[] Meas;
            public List<string> Errors = new List<string>();
        }

        private class UnitTest
        {
            public string Description;
            public Func<List<string>, bool> Run;
            public List<string> Trace = new List<string>();
        }

        private readonly Dictionary<string, Func<string[], string, string>> commands;
        private readonly SortedDictionary<string, Store> stores = new SortedDictionary<string, Store>
        {
            ["DeviceCounter"] = new Store { Remarks = "Operating counters", Type = "txt", Access = "r", MaxSize = 1024, MinEventCount = 1, Default = "hours=0" },
            ["DeviceError"] = new Store { Remarks = "Error history", Type = "txt", Access = "rd", MaxSize = 2048, Default = string.Empty },
            ["DeviceReport"] = new Store { Remarks = "Report settings", Type = "dxt", Access = "rwd", MaxSize = 2048, Default = "{\"interval\": 60, \"unit\": \"s\"}" },
            ["DeviceValues"] = new Store { Remarks = "Device values", Type = "dxt", Access = "rwd", MaxSize = 2048, Default = "{\"offset\": 0.0, \"gain\": 1.0}" },
            ["MeasValues"] = new Store { Remarks = "Last measurement", Type = "txt", Access = "r", MaxSize = 1024, Default = string.Empty },
            ["DeviceManConfig"] = new Store { Remarks = "Manufacturer configuration", Type = "dxs", Access = "rwd", MaxSize = 4096, MinEventCount = 2, Default = "<config><sensor range=\"100\" /><pump speed=\"1200\" /></config>" },
        };
        private readonly List<Module> modules = new List<Module>
        {
            new Module { Name = "power", Remarks = "Power supply", Meas = new[] { ("voltage", 24.0, "V"), ("current", 0.35, "A") } },
            new Module { Name = "sensor", Remarks = "Sensor", Meas = new[] { ("temperature", 21.5, "C"), ("pressure", 1013.2, "hPa") } },
            new Module { Name = "pump", Remarks = "Pump", Meas = new[] { ("speed", 1200.0, "rpm") } },
        };
        private static readonly string[] statusNames = { "Module error", "Module off", "Store changed", "Task active" };
        private readonly string[] tasks = { "idle", "measure", "calibrate", "service" };
        private static readonly string[] logItems = { "event;;u8;raw;1", "task;;u16;int;1", "temperature;C;i16;float;10", "status;;u32;int;1", "error;;bool;bool;1", "text;;str;str;1" };
        private readonly List<UnitTest> unitTests;
        private readonly List<byte[]> log = new List<byte[]>();
        private readonly List<byte> input = new List<byte>();
        private string activeTask;
        private DateTime bootEnd = DateTime.MinValue;

        public AdxAddress Address { get; set; } = AdxAddress.Default;
        /// <summary>
        /// Milliseconds after a boot request during which the instrument does not answer.
        /// </summary>
        public int BootTime { get; set; } = 300;

        public AdxInstrument()
        {
            foreach (Store store in stores.Values) store.Content = store.Default;
            commands = new Dictionary<string, Func<string[], string, string>>
            {
                ["sys.cmd"] = (a, v) => Item(commands.Keys.ToList(), a[0]),
                ["sys.info"] = (a, v) => "ADX-SIM;100001;M-01;1.0.0;A;" + typeof(AdxInstrument).Assembly.GetName().Version,
                ["sys.status"] = (a, v) => Status().ToString("X16"),
                ["sys.statusname"] = (a, v) => int.Parse(a[0]) < statusNames.Length ? Item(statusNames, a[0]) : int.Parse(a[0]) < 64 ? "tbd" : None,
                ["sys.reset"] = (a, v) => Restart(1),
                ["sys.boot"] = (a, v) => { bootEnd = DateTime.Now.AddMilliseconds(BootTime); return Restart(2); },
                ["store.name"] = (a, v) => Item(stores.Select(w => $"{w.Key};{w.Value.Remarks};{w.Value.MinEventCount}").ToList(), a[0]),
                ["store.info"] = (a, v) => $"{GetStore(a[0]).Type};{GetStore(a[0]).Access};{GetStore(a[0]).MaxSize}",
                ["store.data"] = StoreData,
                ["store.save"] = (a, v) => StoreSave(a[0]),
                ["store.default"] = (a, v) => StoreDefault(a[0]),
                ["subsys.name"] = (a, v) => Item(modules.Select(w => w.Name + ";" + w.Remarks).ToList(), a[0]),
                ["subsys.state"] = (a, v) => ModuleState(GetModule(a[0]), v),
                ["subsys.trace"] = (a, v) => ModuleTrace(GetModule(a[0]), v),
                ["subsys.meas"] = (a, v) => Item(GetModule(a[0]).Meas.Select(w => FormattableString.Invariant($"{w.Name}={(GetModule(a[0]).State == "on" ? w.Value : 0)} {w.Unit}")).ToList(), a[1]),
                ["subsys.err"] = (a, v) => Item(GetModule(a[0]).Errors, a[1]),
                ["task.name"] = (a, v) => Item(tasks, a[0]),
                ["task.active"] = (a, v) => v == null ? activeTask : SetTask(v),
                ["test.name"] = (a, v) => Item(unitTests.Select(w => w.Description).ToList(), a[0]),
                ["test.run"] = (a, v) => RunTest(unitTests[int.Parse(a[0])]),
                ["test.trace"] = (a, v) => Item(unitTests[int.Parse(a[0])].Trace, a[1]),
                ["log.size"] = (a, v) => LogRecordSize.ToString(),
                ["log.item"] = (a, v) => Item(logItems, a[0]),
                ["log.data"] = (a, v) => Item(log.Select(w => BitConverter.ToString(w).Replace("-", string.Empty)).ToList(), a[0]),
            };
            unitTests = new List<UnitTest>
            {
                new UnitTest { Description = "stores;defaults;Stores at default;Every store holds its default content.;store.c;112", Run = t => Check(t, stores.Where(w => w.Value.Content != w.Value.Default).Select(w => "changed: " + w.Key)) },
                new UnitTest { Description = "modules;state;Modules on;Every module is switched on.;module.c;48", Run = t => Check(t, modules.Where(w => w.State != "on").Select(w => "off: " + w.Name)) },
                new UnitTest { Description = "modules;errors;Module errors;No module reports an error.;module.c;97", Run = t => Check(t, modules.SelectMany(w => w.Errors.Select(e => w.Name + ": " + e))) },
                new UnitTest { Description = "tasks;idle;Task idle;The idle task is active.;task.c;30", Run = t => Check(t, activeTask == "idle" ? new string[0] : new[] { "active: " + activeTask }) },
                new UnitTest { Description = "log;records;Log records;The log holds records.;;", Run = t => Check(t, log.Count != 0 ? new string[0] : new[] { "no records" }) },
            };
            Restart(0);
        }

        public byte[] Receive(byte[] bytes)
        {
            lock (input)
            {
                input.AddRange(bytes);
                AdxMessage request = AdxMessage.ByteDeserialize(input);
                if (request == null) return new byte[0];
                input.Clear();
                if (DateTime.Now < bootEnd || !request.Address.Equals(Address)) return new byte[0];
                return new AdxMessage(Answer(request)) { Address = Address }.ByteSerialize().ToArray();
            }
        }

        private string Answer(AdxMessage request)
        {
            string name = request.Name;
            string value = request.Complete.Length > name.Length ? request.Parameter : null;
            int open = name.IndexOf('[');
            string command = open < 0 ? name : name.Substring(0, open);
            string[] args = open < 0 ? new string[0] : name.Substring(open + 1).TrimEnd(']').Split(',');
            try
            {
                if (!commands.TryGetValue(command, out var handler)) throw new ArgumentException("unknown command");
                return name + "=" + handler(args, value);
            }
            catch (Exception ex)
            {
                return "!" + name + "=" + ex.Message;
            }
        }

        private static string Item(IList<string> items, string index)
        {
            int i = int.Parse(index, CultureInfo.InvariantCulture);
            return i < items.Count ? items[i] : None;
        }

        private Store GetStore(string name) => stores.TryGetValue(name, out Store store) ? store : throw new ArgumentException("unknown store " + name);

        private Module GetModule(string name) => modules.FirstOrDefault(w => w.Name == name) ?? throw new ArgumentException("unknown module " + name);

        private ulong Status()
        {
            bool[] bits = { modules.Any(w => w.Errors.Count != 0), modules.Any(w => w.State != "on"), stores.Values.Any(w => w.Content != w.Default), activeTask != "idle" };
            return bits.Select((set, bit) => set ? 1UL << bit : 0).Aggregate((x, y) => x | y);
        }

        /// <summary>
        /// Power-on state of everything but the stores and the log; code is the log event.
        /// </summary>
        private string Restart(byte code)
        {
            activeTask = tasks[0];
            foreach (Module module in modules)
            {
                module.State = "on";
                module.Trace = 0;
                module.Errors.Clear();
            }
            Log(code, "restart");
            return "ok";
        }

        private string StoreData(string[] args, string value)
        {
            Store store = GetStore(args[0]);
            int index = int.Parse(args[1], CultureInfo.InvariantCulture);
            if (value == null)
                return index * ChunkSize < store.Content.Length ? store.Content.Substring(index * ChunkSize, Math.Min(ChunkSize, store.Content.Length - index * ChunkSize)) : None;
            if (!store.Access.Contains("w")) throw new ArgumentException("store is read-only");
            if (index == 0) store.Written.Clear();
            else if (index != store.NextChunk) throw new ArgumentException("piece out of order");
            store.Written.Append(value);
            store.NextChunk = index + 1;
            return "ok";
        }

        private string StoreSave(string name)
        {
            Store store = GetStore(name);
            if (!store.Access.Contains("w")) throw new ArgumentException("store is read-only");
            string content = store.Written.ToString();
            store.Written.Clear();
            store.NextChunk = 0;
            if (Encoding.UTF8.GetByteCount(content) > store.MaxSize) throw new ArgumentException("content exceeds the store size");
            store.Content = content;
            Log(5, name);
            return "ok";
        }

        private string StoreDefault(string name)
        {
            Store store = GetStore(name);
            if (!store.Access.Contains("d")) throw new ArgumentException("store has no default");
            store.Content = store.Default;
            Log(6, name);
            return "ok";
        }

        /// <summary>
        /// A refused setting is kept as an error of the module.
        /// </summary>
        private string ModuleState(Module module, string value)
        {
            if (value == null) return module.State;
            if (value != "on" && value != "off") return ModuleError(module, "invalid state " + value + ";1");
            module.State = value;
            Log(4, module.Name);
            return module.State;
        }

        private string ModuleTrace(Module module, string value)
        {
            if (value == null) return module.Trace.ToString();
            if (!int.TryParse(value, out int level) || level < 0 || level > 5) return ModuleError(module, "invalid trace level " + value + ";2");
            module.Trace = level;
            return value;
        }

        private static string ModuleError(Module module, string error)
        {
            module.Errors.Add(error);
            throw new ArgumentException(error.Split(';')[0]);
        }

        private string SetTask(string name)
        {
            if (!tasks.Contains(name)) throw new ArgumentException("unknown task " + name);
            activeTask = name;
            Log(3, name);
            return activeTask;
        }

        private static bool Check(List<string> trace, IEnumerable<string> faults)
        {
            trace.AddRange(faults.Select(w => "E;" + w));
            trace.Add(trace.Count == 0 ? "I;no fault found" : "I;" + trace.Count + " faults found");
            return trace.Count == 1;
        }

        private string RunTest(UnitTest test)
        {
            test.Trace.Clear();
            return test.Run(test.Trace) ? "pass" : "fail";
        }

        /// <summary>
        /// A record: ident, timestamp ticks, event, task, temperature in 0.1 C, status, error
        /// flag, text (9 bytes), and a XOR check byte.
        /// </summary>
        private void Log(byte code, string text)
        {
            var record = new List<byte>();
            record.AddRange(BitConverter.GetBytes((uint)log.Count + 1));
            record.AddRange(BitConverter.GetBytes(DateTime.Now.Ticks));
            record.Add(code);
            record.AddRange(BitConverter.GetBytes((ushort)Array.IndexOf(tasks, activeTask)));
            Module sensor = modules[1];
            record.AddRange(BitConverter.GetBytes((short)(sensor.State == "on" ? Math.Round(sensor.Meas[0].Value * 10) : 0)));
            record.AddRange(BitConverter.GetBytes((uint)Status()));
            record.Add((byte)(modules.Any(w => w.Errors.Count != 0) ? 1 : 0));
            byte[] textbytes = new byte[LogRecordSize - 1 - record.Count];
            Encoding.UTF8.GetBytes(text, 0, Math.Min(text.Length, textbytes.Length), textbytes, 0);
            record.AddRange(textbytes);
            record.Add(record.Aggregate((byte)0, (x, y) => (byte)(x ^ y)));
            log.Add(record.ToArray());
        }
    }
}
