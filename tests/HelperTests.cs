/*
 * These tests cover three helpers: ClientDataBot's type conversion and null-aware comparison, the
 * option text of FileUploadCSS, and the saving and loading of ConfigSettings. The ConfigSettings
 * test starts the test assembly again under mono with a fresh HOME, and the private Main prints
 * what Save and Load did so the parent process can check it.
 */
using System;
using System.Diagnostics;
using System.IO;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.jQuery.DesignerFx;
using Xunit;

namespace JQueryControls.Tests
{
    public class HelperTests
    {
        [Fact]
        public void ChangeType_converts_to_nullable_enum_and_Guid_and_rejects_a_null_type()
        {
            Guid guid = Guid.NewGuid();

            Assert.Equal(5, ClientDataBot.ChangeType<int?>("5"));
            Assert.Equal(FileUploadMode.Multiple, ClientDataBot.ChangeType<FileUploadMode>("Multiple"));
            Assert.Equal(guid, ClientDataBot.ChangeType<Guid>(guid.ToString()));
            // A Guid passed for a Guid? target comes back as the same Guid.
            Assert.Equal(guid, ClientDataBot.ChangeType<Guid?>(guid));
            // A null value gives null even for a value type such as int, not 0.
            Assert.Null(ClientDataBot.ChangeType(null, typeof(int)));
            Assert.Throws<ArgumentNullException>(() => ClientDataBot.ChangeType("5", null));
        }

        [Fact]
        public void Compare_orders_nulls_first_and_converts_the_right_value()
        {
            // These two Guids differ only in their last digit, so their order is known.
            Guid low = new Guid("00000000-0000-0000-0000-000000000001");
            Guid high = new Guid("00000000-0000-0000-0000-000000000002");

            // null and DBNull.Value count as equal, and both sort below any value.
            Assert.Equal(0, ClientDataBot.Compare(null, DBNull.Value));
            Assert.Equal(-1, ClientDataBot.Compare(DBNull.Value, 1));
            Assert.Equal(1, ClientDataBot.Compare(1, null));
            Assert.True(ClientDataBot.Compare(low, high.ToString()) < 0);
            // The string "10" is converted to the left value's type before comparing, so 2 < 10
            // holds; as strings, "10" would sort before "2".
            Assert.True(ClientDataBot.Compare(2, "10") < 0);
        }

        [Fact]
        public void FileUploadCSS_writes_only_the_class_names()
        {
            IJQueryOption css = new FileUploadCSS { ClearClass = "a", BaseClass = "b" };

            // The class names are single-quoted and wrapped as one css:{...} object.
            Assert.Equal("css:{clearClass:'a',baseClass:'b'}", css.ToOption());
        }

        /// <summary>
        /// The child process of the ConfigSettings test: Mono reads HOME once, when it starts.
        /// </summary>
        private static void Main()
        {
            ConfigSettings saved = new ConfigSettings { DisplayJQueryFilesImportMessage = false };
            ConfigSettings loaded = new ConfigSettings();
            // This prints Save's result, Load's result and the loaded flag, which the parent
            // expects as "True True False".
            Console.Write(saved.Save() + " " + loaded.Load() + " " + loaded.DisplayJQueryFilesImportMessage);
        }

        [Fact]
        public void ConfigSettings_loads_what_Save_wrote_on_a_new_machine()
        {
            string home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + new Uri(typeof(HelperTests).Assembly.CodeBase).LocalPath + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            start.EnvironmentVariables["HOME"] = home;
            // Mono's machine-wide store is pointed inside the fresh home too, so the child starts
            // with nothing saved.
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(home, "machine");

            using (Process child = Process.Start(start))
            {
                // The output is read to the end before WaitForExit, so a full pipe cannot block
                // the child while the parent waits.
                Assert.Equal("True True False", child.StandardOutput.ReadToEnd());
                child.WaitForExit();
            }
        }
    }
}
