using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BINARYAppTools;
using Xunit;

// The program keeps its state in statics and forms, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BINARYAppTools.Tests
{
    static class TestSupport
    {
        /// <summary>
        /// Points the per-user working folder at a fresh temporary folder, once per test run.
        /// </summary>
        public static readonly string WorkRoot = MakeWorkRoot();

        static string MakeWorkRoot()
        {
            string root = Path.Combine(Path.GetTempPath(), "binarytools-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", root);
            return root;
        }

        /// <summary>
        /// Runs the splash as Program.Main does and closes every message box it shows,
        /// returning their captions.
        /// </summary>
        public static List<string> RunStartup(out frm000_Startup aForm)
        {
            GC.KeepAlive(WorkRoot); // sets the working folder before the splash asks for it
            frm000_Startup form = new frm000_Startup();
            aForm = form;
            return CloseMessageBoxes(() => Application.Run(form));
        }

        /// <summary>
        /// Runs aAction while a timer closes each message box (any open form but the known ones).
        /// </summary>
        public static List<string> CloseMessageBoxes(Action aAction)
        {
            List<string> captions = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Assembly != typeof(clsCommon).Assembly)
                    {
                        captions.Add(f.Text);
                        f.Close();
                    }
                }
            };
            timer.Start();
            try { aAction(); }
            finally { timer.Stop(); timer.Dispose(); }
            return captions;
        }

        /// <summary>
        /// One BIN record: the data-type header, then sections 0 to 4 (135 bytes).
        /// </summary>
        public static byte[] Record(int aDataType = 1, int aMonth = 8, int aDay = 29)
        {
            List<byte> b = new List<byte>();
            Action<int> i1 = v => b.Add((byte)v);
            Action<int> i4 = v => b.AddRange(Enumerable.Reverse(BitConverter.GetBytes(v)));

            i4(aDataType);
            // Section 0: station 44132, 2024/mm/dd 14:30
            i1(0); i4(44132); i4(2024); i1(aMonth); i1(aDay); i1(14); i1(30); i1(0);
            // Section 1: temperature -35, precipitation 15, wind 9 / 34
            i1(0); i4(-35); i1(8); i1(0);
            i1(0); i4(15); i1(8); i1(0);
            i1(0); i4(9); i4(34); i1(8); i1(0);
            // Section 2
            i1(0); i4(1200); i4(60); i1(8); i1(0);
            i1(0); i4(1234); i1(8); i1(0); i4(2345); i1(8); i1(0);
            i1(0); i4(12); i1(8); i1(0);
            // Section 3: gravity 98000, dew point -55
            i1(0); i4(98000); i4(10132); i1(8); i1(0); i4(10150); i1(8); i1(0); i4(9987); i1(8); i1(0);
            i1(0); i4(65); i1(8); i1(0); i4(40); i1(8); i1(0); i4(235); i1(8); i1(0); i4(-55); i1(8); i1(0);
            // Section 4: visibility 12345, weather 2
            i1(0); i4(12345); i1(8); i1(0); i4(2); i1(8); i1(0);
            return b.ToArray();
        }

        public static string WriteFile(string aName, byte[] aData)
        {
            string path = Path.Combine(WorkRoot, aName);
            File.WriteAllBytes(path, aData);
            return path;
        }
    }
}
