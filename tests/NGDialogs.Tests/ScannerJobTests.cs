/*
 * Drives the scanner jobs through the shared ApplicationManager and its RSMControl against the
 * devices read from StandInScanners.xml: discovery, firmware transfer and activation, refused
 * transfers, configuration write and defaults, and firmware name comparison. Parallel runs are
 * turned off because every test works on the same HH-100 device and manager, and the device set
 * answers Busy to commands while a transfer runs. Asynchronous jobs end through completion events,
 * which Await turns into a bounded wait.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using NGApplicationManager;
using NGScannerCommunication;
using NGSolutionGlobals;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NGDialogs.Tests
{
    /// <summary>
    /// The scanner jobs as the dialogs drive them: ApplicationManager and its RSMControl over the scanner stand-in.
    /// </summary>
    public class ScannerJobTests
    {
        /// <summary>
        /// Shared by all tests, so handlers added with += in one test are never removed and stay
        /// attached for later tests.
        /// </summary>
        private static readonly ApplicationManager Manager = ApplicationManager.GetManager();

        private static RSMScanner Handheld()
        {
            // Single fails if discovery lists no HH-100 or more than one.
            return Manager.RSMControl.GetLocalScanners().Single(s => s.Model == "HH-100");
        }

        /// <summary>Waits for one completion of the event that subscribe hooks up.</summary>
        private static RSMAsyncCompletedEventArgs Await(Action<RSMAsyncCompletedEventHandler> subscribe, Action start)
        {
            RSMAsyncCompletedEventArgs result = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // Subscribed before start, so a fast completion cannot be missed; result is stored
            // before Set, so it is filled when WaitOne returns true.
            subscribe((s, e) => { result = e; done.Set(); });
            start();
            Assert.True(done.WaitOne(TimeSpan.FromSeconds(30)));
            return result;
        }

        [Fact]
        public void DiscoveryReportsTheAttachedScannerWithItsPlugIn()
        {
            RSMScanner scanner = Handheld();
            Assert.Equal("HH100A0001", scanner.SerialNumber);
            Assert.Equal(scanner.Firmware, scanner.PlugIn.Firmware);
            Assert.Equal("HHA00-001-R02", scanner.LatestPlugIn.Firmware);
            Assert.Equal(2, Manager.GetMaximumFirmwareUpdateRetryAttempts());
        }

        [Fact]
        public void FirmwareUpdateTransfersRebootsAndComesBackWithTheNewFirmware()
        {
            RSMScanner scanner = Handheld();
            // Any HH-100 version whose firmware differs from the running one, so the transfer is
            // not refused as resident.
            ScannerPlugInVersion target = Manager.GetSupportedPlugin(scanner).Versions.First(v => v.Firmware != scanner.Firmware);
            string image = target.FilePaths[GlobalEnumerations.ScannerPluginFileTypes.Firmware];
            List<int> progress = new List<int>();
            // The lock guards the list in case progress is reported from another thread.
            Manager.RSMControl.UpdateFirmwareProgressChanged += (s, e) => { lock (progress) progress.Add(e.ProgressPercentage); };
            object state = new object();
            RSMAsyncCompletedEventArgs done = Await(h => Manager.RSMControl.UpdateFirmwareCompleted += h,
                () => Manager.RSMControl.UpdateScannerFirmwareAsync(state, scanner, image));
            Assert.Equal(RSMStatus.ERR_NONE, done.Status);
            Assert.Same(state, done.UserState);
            Assert.NotEmpty(progress);

            ManualResetEvent lost = new ManualResetEvent(false), found = new ManualResetEvent(false);
            RSMScanner back = null;
            Manager.RSMControl.ScannersLost += (s, e) => lost.Set();
            // Other scanners may arrive in the same or later events; only the one with the same
            // serial number sets found.
            Manager.RSMControl.ScannersFound += (s, e) => { back = e.Scanners.FirstOrDefault(x => x.SerialNumber == scanner.SerialNumber); if (back != null) found.Set(); };
            // The device set's Reboot raises Removed at once and Arrived after the device's
            // reboot-ms, by which time the staged firmware has replaced the running firmware.
            Assert.Equal(RSMStatus.ERR_NONE, Manager.RSMControl.ActivateNewFirmware(scanner));
            Assert.True(lost.WaitOne(TimeSpan.FromSeconds(10)));
            Assert.True(found.WaitOne(TimeSpan.FromSeconds(30)));
            Assert.Equal(target.Firmware, back.Firmware);
            Assert.Equal(target.Firmware, back.PlugIn.Firmware);
        }

        [Fact]
        public void FirmwareTransferRefusesTheRunningImageAnotherModelsImageAndACancel()
        {
            RSMScanner scanner = Handheld();
            ScannerPlugIn plugIn = Manager.GetSupportedPlugin(scanner);
            string running = plugIn.Versions.First(v => v.Firmware == scanner.Firmware).FilePaths[GlobalEnumerations.ScannerPluginFileTypes.Firmware];
            string other = plugIn.Versions.First(v => v.Firmware != scanner.Firmware).FilePaths[GlobalEnumerations.ScannerPluginFileTypes.Firmware];
            string foreign = Manager.PlugIns.SelectMany(p => p.Versions).First(v => !v.Models.Contains("HH-100"))
                .FilePaths[GlobalEnumerations.ScannerPluginFileTypes.Firmware];
            RSMControl control = Manager.RSMControl;

            // The running image is refused as resident because its header names the running
            // firmware; an image whose header does not list HH-100 is refused as invalid.
            Assert.Equal(RSMStatus.ERR_FIRMWARE_RESIDENT, Await(h => control.UpdateFirmwareCompleted += h,
                () => control.UpdateScannerFirmwareAsync(1, scanner, running)).Status);
            Assert.Equal(RSMStatus.ERR_FILE_INVALID, Await(h => control.UpdateFirmwareCompleted += h,
                () => control.UpdateScannerFirmwareAsync(2, scanner, foreign)).Status);
            // Cancel follows the start at once; the device set checks for a cancel after each
            // block's block-ms sleep, so the transfer stops early and stages no firmware.
            Assert.Equal(RSMStatus.ERR_CANCEL, Await(h => control.UpdateFirmwareCompleted += h,
                () => { control.UpdateScannerFirmwareAsync(3, scanner, other); control.CancelAsync(3); }).Status);
            // A fresh discovery must still report the firmware from before the refused transfers.
            Assert.Equal(scanner.Firmware, Handheld().Firmware);
        }

        [Fact]
        public void ConfigurationIsSavedReadBackAppliedAndDefaultsRestoreIt()
        {
            RSMScanner scanner = Handheld();
            Scanner configuration = Manager.GetScanner(scanner);
            configuration.ConfigName = "Loading dock";
            configuration.RawParameterDictionary["140"].CurrentValue.Value = "5";
            configuration.RawParameterDictionary["1500"].CurrentValue.Value = "1";
            string file = Manager.SaveScannerConfiguration(configuration);
            Scanner reread = Manager.GetScanner(file, true, true);
            Assert.Equal("Loading dock", reread.ConfigName);
            Assert.Equal("5", reread.RawParameterDictionary["140"].CurrentValue.Value.ToString());
            Assert.True(reread.DLParsingParameterCat.IsEnabled);
            Assert.Equal(GlobalEnumerations.ConfigurationCompatibilities.Compatable, Manager.RSMScannerCompatibility(scanner, reread));

            RSMAsyncCompletedEventArgs done = Await(h => Manager.RSMControl.ConfigureScannersCompleted += h,
                () => Manager.RSMControl.ConfigureScannersAsync("configure", scanner, file));
            Assert.Equal(RSMStatus.ERR_NONE, done.Status);
            // Each check reads the device again through discovery, so the values come from the
            // device after the job.
            Assert.Equal("Loading dock", Handheld().ConfigName);
            Assert.Equal("5", Manager.GetScanner(Handheld()).RawParameterDictionary["140"].CurrentValue.Value.ToString());

            // Restores each default value and clears the configuration name without a reboot, so
            // the device stays connected for the reads below.
            Assert.Equal(RSMStatus.ERR_NONE, Manager.RSMControl.SetScannerDefaults(scanner, GlobalEnumerations.SetDefaultsTypes.Soft));
            Assert.Equal("", Handheld().ConfigName);
            Assert.Equal("0", Manager.GetScanner(Handheld()).RawParameterDictionary["140"].CurrentValue.Value.ToString());
        }

        [Fact]
        public void FirmwareNamesCompareByFamilyAndRelease()
        {
            Assert.Equal(GlobalEnumerations.FirmwareCompareReturnCodes.SuccessOlder, Manager.CompareFirmware("HHA00-001-R01", "HHA00-001-R02"));
            // The middle number outranks the release: 002 against 001 is newer although R01 is
            // below R09.
            Assert.Equal(GlobalEnumerations.FirmwareCompareReturnCodes.SuccessNewer, Manager.CompareFirmware("HHA00-002-R01", "HHA00-001-R09"));
            Assert.Equal(GlobalEnumerations.FirmwareCompareReturnCodes.SuccessSame, Manager.CompareFirmware("HHA00-001-R02", "HHA00-001-R02"));
            // Names with different prefixes do not compare and give Error.
            Assert.Equal(GlobalEnumerations.FirmwareCompareReturnCodes.Error, Manager.CompareFirmware("HHA00-001-R02", "CSA00-001-R02"));
        }
    }
}
