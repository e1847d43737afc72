using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using SelectPdf;
using static System.Net.Mime.MediaTypeNames;
using Button = System.Windows.Forms.Button;
using CefSharp;
using CefSharp.WinForms;

namespace Weldarix
{
    public partial class Form1 : Form
    {
        private ChromiumWebBrowser chromiumWebBrowser;



        public Form1()
        {
            InitializeComponent();
            InitializeChromium();

        }

        private void InitializeChromium()
        {
            var settings = new CefSettings();
            // CEF has to be initialized before the first ChromiumWebBrowser is created, so this
            // call comes before the browser is built below.
            Cef.Initialize(settings);

            // The browser starts blank; the calculator content arrives only when a language is
            // selected.
            chromiumWebBrowser = new ChromiumWebBrowser("about:blank");
            chromiumWebBrowser.Dock = DockStyle.Fill;
            chromiumWebBrowser.FrameLoadEnd += ChromiumWebBrowser_FrameLoadEnd;
            Controls.Add(chromiumWebBrowser);
        }
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The branches below compare this text exactly against "PT" and "ENG", the two items
            // added in Form1_Load.
            string selectedLanguage = comboBox1.SelectedItem.ToString();

            // Adjust content based on selected language
            if (selectedLanguage == "PT")
            {
                // Only the Item sheet name differs between the languages ('Calculadora' here,
                // 'Calculator' for ENG). %3A is an encoded colon, so the range shown is A1:M43.
                string htmlContent = "<iframe width=\"1000\" height=\"1200\" frameborder=\"0\" scrolling=\"no\" src=\"https://onedrive.live.com/embed?resid=YOUR_RESOURCE_ID&authkey=YOUR_AUTH_KEY&em=2&AllowTyping=True&ActiveCell='Calculadora'!D16a1&Item='Calculadora'!A1%3AM43&wdHideGridlines=True&wdInConfigurator=True&wdInConfigurator=True\"></iframe>";
                chromiumWebBrowser.LoadHtml(htmlContent);
            }
            else if (selectedLanguage == "ENG")
            {
                string htmlContent = "<iframe width=\"1000\" height=\"1200\" frameborder=\"0\" scrolling=\"no\" src=\"https://onedrive.live.com/embed?resid=YOUR_RESOURCE_ID&authkey=YOUR_AUTH_KEY&em=2&AllowTyping=True&ActiveCell='Calculadora'!D16a1&Item='Calculator'!A1%3AM43&wdHideGridlines=True&wdInConfigurator=True&wdInConfigurator=True\"></iframe>";
                chromiumWebBrowser.LoadHtml(htmlContent);
            }

        }

        private void ChromiumWebBrowser_FrameLoadEnd(object sender, CefSharp.FrameLoadEndEventArgs e)
        {
            MessageBox.Show("teste1");
            // Subframes such as the embedded iframe also raise this event, so the check keeps the
            // script to one run per page.
            if (e.Frame.IsMain)
            {
                // Create JavaScript code to select and display the iframe
                string script = @"
                // Seleciona o elemento iframe
                var iframe = document.getElementById('WacFrame_Excel_0');

                // Exibe o iframe
                if (iframe) {
                iframe.style.display = 'block';
                }
                ";

                // Execute JavaScript in the frame
                chromiumWebBrowser.ExecuteScriptAsync(script);
            }
        }

        private async void printb_click(object sender, EventArgs e)
        {
            try
            {
                // Display a message to indicate that the button was clicked
                MessageBox.Show("Botão de impressão clicado!");

                // Get the HTML content of the current web page
                string htmlContent = await chromiumWebBrowser.GetMainFrame().GetSourceAsync();
               

                // Create a PDF from the HTML content
                HtmlToPdf converter = new HtmlToPdf();
                PdfDocument doc = converter.ConvertHtmlString(htmlContent);

                // Define o caminho para salvar o PDF na área de trabalho
                string desktopFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // The path is the same every time, so each print targets the same file on the
                // desktop.
                string filePath = Path.Combine(desktopFolder, "Delivery1.pdf");
                // Save the PDF document, and close it to release its resources even when saving fails
                try
                {
                    doc.Save(filePath);
                }
                finally
                {
                    doc.Close();
                }

                // Exibe uma mensagem de sucesso
                MessageBox.Show("PDF salvo com sucesso em: " + filePath);
            }
            catch (Exception ex)
            {
                // Display an error message if something goes wrong
                MessageBox.Show("Erro ao imprimir: " + ex.Message);
            }
        }
        /// <summary>
        /// Returns null when the iframe is not found, when the script fails, or when it yields no
        /// result.
        /// </summary>
        private async Task<Bitmap> CaptureWebContent(ChromiumWebBrowser webBrowser)
        {
            MessageBox.Show("Capturando conteúdo da web...");
            string script = @"
                var iframe = document.getElementById('WacFrame_Excel_0');
                if (iframe) {
                    var canvas = document.createElement('canvas');
                    var ctx = canvas.getContext('2d');
                    canvas.width = iframe.offsetWidth;
                    canvas.height = iframe.offsetHeight;
                    ctx.drawImage(iframe, 0, 0, iframe.offsetWidth, iframe.offsetHeight);
                    return canvas.toDataURL('image/png');
                }
                return null;
            ";
            // The script's return value comes back in response.Result, and a missing iframe gives
            // null.
            var response = await webBrowser.EvaluateScriptAsync(script);
            if (response.Success && response.Result != null)
            {
                string dataUrl = response.Result.ToString();
                if (!string.IsNullOrEmpty(dataUrl))
                {
                    // Convert the data URL to bytes
                    byte[] imageBytes = Convert.FromBase64String(dataUrl.Split(',')[1]);

                    // Create a MemoryStream from the bytes
                    using (var ms = new MemoryStream(imageBytes))
                    using (var image = new Bitmap(ms))
                    {
                        // Copy the image so it stays valid after the stream is closed
                        return new Bitmap(image);
                    }
                }
            }
            MessageBox.Show("nada");
            return null; // Return null if no image is captured
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            printb.Click += new EventHandler(printb_click);
            comboBox1.Items.Add("PT");
            comboBox1.Items.Add("ENG");
            // Setting the index raises SelectedIndexChanged, so the PT calculator loads at
            // startup. The items must be added first, and the browser already exists because the
            // constructor runs before Load.
            comboBox1.SelectedIndex = 0;
        }

    }
}
