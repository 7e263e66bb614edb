// Stand-in for the scanners attached to the host and the driver that reaches them (USB, RS232 and Bluetooth
// devices). The devices come from StandInScanners.xml beside this assembly; they take firmware files, reboot,
// apply configurations or defaults and unpair, and announce their arrival and removal.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace ScannerStandIn
{
    /// <summary>
    /// The set of stand-in scanners, read once from the data file.
    /// </summary>
    public class StandInDeviceSet
    {
        #region Fields
        public const string DataFileName = "StandInScanners.xml";
        private static readonly Lazy<StandInDeviceSet> _Current = new Lazy<StandInDeviceSet>(() => new StandInDeviceSet(
            Path.Combine(Path.GetDirectoryName(typeof(StandInDeviceSet).Assembly.Location), DataFileName)));
        private readonly object _Sync = new object();
        private readonly List<StandInDevice> _Devices = new List<StandInDevice>();
        private readonly int _BlockBytes, _BlockMs, _ReconnectMs;
        #endregion

        #region Events
        /// <summary>Raised on a worker thread with the scanners that connected.</summary>
        public event Action<StandInDevice[]> Arrived;
        /// <summary>Raised on a worker thread with the scanners that disconnected.</summary>
        public event Action<StandInDevice[]> Removed;
        #endregion

        #region Constructor
        public static StandInDeviceSet Current
        {
            get { return _Current.Value; }
        }

        /// <summary>
        /// Reads the devices, their parameters and the host radio from the data file.
        /// </summary>
        public StandInDeviceSet(string dataFile)
        {
            XElement root = XDocument.Load(dataFile).Root;
            _BlockBytes = (int)root.Attribute("block-bytes");
            _BlockMs = (int)root.Attribute("block-ms");
            _ReconnectMs = (int)root.Attribute("reconnect-ms");
            RadioAddress = (string)root.Element("host-radio").Attribute("address");
            foreach (XElement s in root.Elements("scanner"))
            {
                _Devices.Add(new StandInDevice
                {
                    Id = (int)s.Attribute("id"),
                    ParentId = (int?)s.Attribute("parent") ?? 0,
                    Model = (string)s.Attribute("model"),
                    SerialNumber = (string)s.Attribute("serial"),
                    Firmware = (string)s.Attribute("firmware"),
                    Connection = (string)s.Attribute("connection"),
                    BluetoothMode = (string)s.Attribute("bluetooth"),
                    IsRSM2 = (string)s.Attribute("rsm") == "2",
                    ConfigName = (string)s.Attribute("config") ?? String.Empty,
                    State = "Unknown",
                    Connected = (bool)s.Attribute("connected"),
                    RebootMs = (int)s.Attribute("reboot-ms"),
                    Parameters = s.Elements("param").ToDictionary(p => (string)p.Attribute("id"), p => (string)p.Attribute("value")),
                    Defaults = s.Elements("param").ToDictionary(p => (string)p.Attribute("id"), p => (string)p.Attribute("default"))
                });
            }
        }
        #endregion

        #region Queries
        public string RadioAddress { get; private set; }

        /// <summary>
        /// Snapshots of the scanners connected now.
        /// </summary>
        public StandInDevice[] Connected()
        {
            lock (_Sync)
            {
                return _Devices.Where(d => d.Connected).Select(d => d.Copy()).ToArray();
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Sets the LED state that the host shows on the scanner.
        /// </summary>
        public DeviceResult SetState(int id, string state)
        {
            return Command(id, d => { d.State = state; return DeviceResult.Ok; });
        }

        /// <summary>
        /// Takes a firmware image block by block. The image is kept until the next reboot activates it.
        /// An image whose header does not name the scanner's model is refused; one equal to the running
        /// firmware answers FirmwareResident.
        /// </summary>
        public DeviceResult TransferFirmware(int id, string file, Action<int> progress, Func<bool> cancelled)
        {
            string image;
            string[] header = ReadFirmwareHeader(file, out image);
            return Transfer(id, device =>
            {
                if (header == null || !header[1].Split(',').Contains(device.Model))
                {
                    return DeviceResult.FileInvalid;
                }
                if (header[0] == device.Firmware)
                {
                    return DeviceResult.FirmwareResident;
                }
                DeviceResult result = SendBlocks(device, image.Length, progress, cancelled);
                if (result == DeviceResult.Ok)
                {
                    lock (_Sync) { device.StagedFirmware = header[0]; }
                }
                return result;
            });
        }

        /// <summary>
        /// Restarts the scanner: it and the cordless scanners behind it disconnect, then it comes back
        /// running the staged firmware, and its cordless scanners reconnect a little later (announced with
        /// their cradle, which now lists them again).
        /// </summary>
        public DeviceResult Reboot(int id)
        {
            StandInDevice device = Find(id);
            if (device == null)
            {
                return DeviceResult.NotFound;
            }
            StandInDevice[] gone;
            lock (_Sync)
            {
                gone = _Devices.Where(d => d.Connected && (d == device || d.ParentId == id)).ToArray();
                foreach (StandInDevice d in gone)
                {
                    d.Connected = false;
                }
                if (device.StagedFirmware != null)
                {
                    device.Firmware = device.StagedFirmware;
                    device.StagedFirmware = null;
                }
            }
            Raise(Removed, gone);
            Task.Delay(device.RebootMs).ContinueWith(t =>
            {
                Reconnect(gone.Where(d => d == device), null);
                Thread.Sleep(_ReconnectMs);
                Reconnect(gone.Where(d => d != device), device);
            });
            return DeviceResult.Ok;
        }

        /// <summary>
        /// Writes the parameter values of a configuration file (parameter nodes with id and value) and
        /// its name. Parameters the scanner does not have are skipped; a file with none of them is refused.
        /// </summary>
        public DeviceResult ApplyConfiguration(int id, string file, Action<int> progress, Func<bool> cancelled)
        {
            XElement root;
            try
            {
                root = XDocument.Load(file).Root;
            }
            catch (Exception)
            {
                return DeviceResult.FileInvalid;
            }
            return Transfer(id, device =>
            {
                var values = root.Descendants("parameter")
                    .Select(p => new { Id = (string)p.Attribute("id"), Value = (string)p.Attribute("value") })
                    .Where(p => p.Id != null && p.Value != null && device.Parameters.ContainsKey(p.Id)).ToList();
                if (values.Count == 0)
                {
                    return DeviceResult.FileInvalid;
                }
                DeviceResult result = SendBlocks(device, values.Sum(v => v.Id.Length + v.Value.Length + 2), progress, cancelled);
                if (result == DeviceResult.Ok)
                {
                    lock (_Sync)
                    {
                        values.ForEach(v => device.Parameters[v.Id] = v.Value);
                        device.ConfigName = (string)root.Attribute("name") ?? String.Empty;
                    }
                }
                return result;
            });
        }

        /// <summary>
        /// Restores the default parameter values and clears the configuration name. A hard reset also
        /// reboots the scanner.
        /// </summary>
        public DeviceResult SetDefaults(int id, bool hard)
        {
            DeviceResult result = Command(id, d =>
            {
                foreach (KeyValuePair<string, string> p in d.Defaults)
                {
                    d.Parameters[p.Key] = p.Value;
                }
                d.ConfigName = String.Empty;
                return DeviceResult.Ok;
            });
            return result == DeviceResult.Ok && hard ? Reboot(id) : result;
        }

        /// <summary>
        /// Drops the Bluetooth pairing of a cordless or Direct Bluetooth scanner; it disconnects.
        /// </summary>
        public DeviceResult Unpair(int id)
        {
            StandInDevice[] gone = null;
            DeviceResult result = Command(id, d =>
            {
                if (d.Connection != "Bluetooth")
                {
                    return DeviceResult.NotSupported;
                }
                d.Connected = false;
                gone = new[] { d };
                return DeviceResult.Ok;
            });
            Raise(Removed, gone);
            return result;
        }

        /// <summary>
        /// The host shows its pairing barcode: the Direct Bluetooth scanners that are not connected scan it and,
        /// reconnect-ms later, pair with the host radio and connect.
        /// </summary>
        public void AcceptPairing()
        {
            StandInDevice[] nearby;
            lock (_Sync)
            {
                nearby = _Devices.Where(d => !d.Connected && d.BluetoothMode == "DBPDirect").ToArray();
            }
            Task.Delay(_ReconnectMs).ContinueWith(t => Reconnect(nearby, null));
        }
        #endregion

        #region Helpers
        private StandInDevice Find(int id)
        {
            lock (_Sync)
            {
                return _Devices.FirstOrDefault(d => d.Id == id && d.Connected);
            }
        }

        /// <summary>
        /// Runs a short command on a connected scanner that is not busy with a transfer.
        /// </summary>
        private DeviceResult Command(int id, Func<StandInDevice, DeviceResult> command)
        {
            lock (_Sync)
            {
                StandInDevice device = Find(id);
                if (device == null)
                {
                    return DeviceResult.NotFound;
                }
                return device.Busy ? DeviceResult.Busy : command(device);
            }
        }

        /// <summary>
        /// Runs a transfer on a connected scanner that is not busy, marking it busy until the transfer ends.
        /// </summary>
        private DeviceResult Transfer(int id, Func<StandInDevice, DeviceResult> transfer)
        {
            StandInDevice device = null;
            DeviceResult claimed = Command(id, d => { d.Busy = true; device = d; return DeviceResult.Ok; });
            if (claimed != DeviceResult.Ok)
            {
                return claimed;
            }
            try
            {
                return transfer(device);
            }
            finally
            {
                lock (_Sync) { device.Busy = false; }
            }
        }

        /// <summary>
        /// Sends a number of bytes in blocks, reporting the percentage after each block. Stops when the
        /// caller cancels or the scanner disconnects.
        /// </summary>
        private DeviceResult SendBlocks(StandInDevice device, int bytes, Action<int> progress, Func<bool> cancelled)
        {
            int blocks = Math.Max(1, (bytes + _BlockBytes - 1) / _BlockBytes);
            for (int block = 1; block <= blocks; block++)
            {
                Thread.Sleep(_BlockMs);
                if (cancelled())
                {
                    return DeviceResult.Cancelled;
                }
                if (!device.Connected)
                {
                    return DeviceResult.NotFound;
                }
                progress(block * 100 / blocks);
            }
            return DeviceResult.Ok;
        }

        /// <summary>
        /// Reads a firmware image: a first line "FWIMAGE", then "firmware=" and "models=" lines, a blank
        /// line and the image. Returns { firmware, models } or null when the file is not an image.
        /// </summary>
        private static string[] ReadFirmwareHeader(string file, out string image)
        {
            image = String.Empty;
            try
            {
                string[] parts = File.ReadAllText(file).Replace("\r", "").Split(new[] { "\n\n" }, 2, StringSplitOptions.None);
                Dictionary<string, string> header = parts[0].Split('\n').Skip(1).Where(l => l.Contains('='))
                    .ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
                if (!parts[0].StartsWith("FWIMAGE") || parts.Length < 2 || !header.ContainsKey("firmware") || !header.ContainsKey("models"))
                {
                    return null;
                }
                image = parts[1];
                return new[] { header["firmware"], header["models"] };
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void Reconnect(IEnumerable<StandInDevice> devices, StandInDevice cradle)
        {
            StandInDevice[] back;
            lock (_Sync)
            {
                back = devices.ToArray();
                foreach (StandInDevice d in back)
                {
                    d.Connected = true;
                }
            }
            Raise(Arrived, back.Length > 0 && cradle != null && cradle.Connected ? back.Concat(new[] { cradle }).ToArray() : back);
        }

        private void Raise(Action<StandInDevice[]> handler, StandInDevice[] devices)
        {
            if (handler != null && devices != null && devices.Length > 0)
            {
                StandInDevice[] copies;
                lock (_Sync)
                {
                    copies = devices.Select(d => d.Copy()).ToArray();
                }
                handler(copies);
            }
        }
        #endregion
    }
}
