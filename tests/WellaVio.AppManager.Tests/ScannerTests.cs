/*
 * Runs Scanner.DoScan against files and HKCU registry values that each test builds for itself. The
 * first test makes a temp tree with one folder scanned flat ("|F") and one scanned recursively
 * ("|R"). It copies the test assembly in as tool.exe so the file has a version and content to
 * hash, writes a registry value, and checks which definitions match and what is reported for them.
 * The second test checks that a definition whose XML does not parse is dropped while the others
 * still run, and that an empty definition list gives null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using WellaVio.AppManager.Core.LegacyComponents;
using WellaVio.Shared.Entities.Service;
using Xunit;

namespace WellaVio.AppManager.Tests
{
    public class ScannerTests
    {
        [Fact]
        public void FindsAVersionedFileInTheSecondScanLocationAndARegistryValue()
        {
            string root = Path.Combine(Path.GetTempPath(), "scan-" + Guid.NewGuid().ToString("N"));
            string first = Directory.CreateDirectory(Path.Combine(root, "first")).FullName;
            // second is the parent of "deep", so tool.exe is only found if the recursive mode
            // reaches one level below the listed folder.
            string second = Directory.CreateDirectory(Path.Combine(root, "second", "deep")).Parent.FullName;
            File.Copy(typeof(ScannerTests).Assembly.Location, Path.Combine(second, "deep", "tool.exe"));
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\ScannerTest\Tool"))
            {
                key.SetValue("Version", "4.2");
            }

            var scanner = new Scanner
            {
                ApplicationVersion = "2.0.0.326",
                CustomFolders = first + "|F\r\n" + second + "|R",
            };
            var definitions = new List<UpdateDetectionDefinition>
            {
                new UpdateDetectionDefinition { ProgramId = 5, DetectionXML = "<fp><fn>tool.exe</fn></fp>" },
                new UpdateDetectionDefinition { ProgramId = 6, DetectionXML = "<reg><k hive=\"hkcu\" key=\"Software\\ScannerTest\\Tool\"><v name=\"Version\"/></k></reg>" },
                new UpdateDetectionDefinition { ProgramId = 7, DetectionXML = "<fp><fn>absent.exe</fn></fp>" },
            };

            ScanResultsRequest request = scanner.DoScan(definitions, 0, true, CancellationToken.None);

            Assert.Null(scanner.ErrorScan);
            // Program 7 looks for absent.exe, which exists nowhere, so only 5 and 6 come back, in
            // definition order.
            Assert.Equal(new[] { 5, 6 }, request.Programs.Select(p => p.Id));
            ScanResultsProgramFileResult file = request.Programs[0].Files.Single();
            Assert.EndsWith("tool.exe", file.File);
            Assert.Equal("1.0.0.0", file.VerFvr);
            // 32 characters is the hexadecimal form of a 16-byte MD5 digest.
            Assert.Equal(32, file.Md5.Length);
            Assert.Equal("4.2", request.Programs[1].Registry.Single().Values["Version"]);
            Assert.Equal("2", request.ResVersion);
            Assert.False(request.System.IsServer);
        }

        [Fact]
        public void BrokenDetectionXmlDropsOnlyThatProgramAndNoDefinitionsGiveNothing()
        {
            var scanner = new Scanner { ApplicationVersion = "2.0.0.326", CustomFolders = "" };
            var definitions = new List<UpdateDetectionDefinition>
            {
                new UpdateDetectionDefinition { ProgramId = 1, DetectionXML = "<fp><fn>" },
                new UpdateDetectionDefinition { ProgramId = 2, DetectionXML = "<reg><k hive=\"hkcu\" key=\"Software\"><v name=\"x\"/></k></reg>" },
            };

            ScanResultsRequest request = scanner.DoScan(definitions, 0, true, CancellationToken.None);

            Assert.Equal(new[] { 2 }, request.Programs.Select(p => p.Id));
            // An empty definition list yields null rather than an empty request.
            Assert.Null(scanner.DoScan(new List<UpdateDetectionDefinition>(), 0, true, CancellationToken.None));
        }
    }
}
