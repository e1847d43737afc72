using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CefSharp.WinForms;
using Xunit;

namespace Weldarix.Tests
{
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Text each language's calculator page must contain.
        /// </summary>
        private const string PtCalculator = "Item='Calculadora'!A1%3AM43", EngCalculator = "Item='Calculator'!A1%3AM43";
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// The timer keeps ticking while a box waits, so each box is closed and recorded before the
        /// call that showed it returns.
        /// </summary>
        private readonly Timer boxCloser = new Timer { Interval = 50 };
        private readonly Form1 form = new Form1();

        public Form1Tests()
        {
            // Under Mono a message box is a form of its own: each one is closed, and its text kept.
            boxCloser.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    // The text comes by reflection from a non-public field of the box.
                    messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            boxCloser.Start();
            form.Show();
        }

        public void Dispose()
        {
            // The timer goes first, so no tick walks the open forms while the form is being
            // disposed.
            boxCloser.Dispose();
            form.Dispose();
        }

        private string Source => form.Controls.OfType<ChromiumWebBrowser>().Single().GetMainFrame().GetSourceAsync().Result;

        [Fact]
        public void Start_OpensTheWindowWithItsControls()
        {
            Assert.True(form.Visible);
            Assert.Equal("Plasticos Dão Preços", form.Text);
            Assert.NotNull(form.Icon);
            Assert.Equal(new object[] { "PT", "ENG" }, ((ComboBox)form.Controls["comboBox1"]).Items.Cast<object>());
            Assert.Equal("Select your language", form.Controls["label1"].Text);
            Assert.NotNull(form.Controls["printb"].BackgroundImage);
            Assert.Single(form.Controls.OfType<ChromiumWebBrowser>());
        }

        [Fact]
        public void Language_LoadsTheChosenCalculator_AndFrameLoadEndRunsAfterEachLoad()
        {
            var languages = (ComboBox)form.Controls["comboBox1"];
            Assert.Contains(PtCalculator, Source);
            // Loading the first page at start-up already fired FrameLoadEnd once, showing one box.
            Assert.Equal(new[] { "teste1" }, messages);

            languages.SelectedItem = "ENG";
            Assert.Contains(EngCalculator, Source);
            languages.SelectedItem = "PT";
            Assert.Contains(PtCalculator, Source);
            // Each of the two switches loads again and adds one box, three in all.
            Assert.Equal(new[] { "teste1", "teste1", "teste1" }, messages);
        }

        [Fact]
        public void Print_SavesDelivery1PdfOnTheDesktop_OrSaysWhyNot()
        {
            // This directory does not exist yet, so the first click must fail.
            string desktop = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string pdf = Path.Combine(desktop, "Delivery1.pdf");
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            var print = (Button)form.Controls["printb"];

            print.PerformClick();
            Assert.StartsWith("Erro ao imprimir: ", messages.Last());
            Assert.False(File.Exists(pdf));

            Directory.CreateDirectory(desktop);
            print.PerformClick();
            Assert.Equal("PDF salvo com sucesso em: " + pdf, messages.Last());
            var pdftotext = Process.Start(new ProcessStartInfo("pdftotext", "-raw \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.Contains(Source, pdftotext.StandardOutput.ReadToEnd().Replace("\n", ""));
            Directory.Delete(desktop, true);
        }
    }
}
