namespace FoxBoard
{
    /// <summary>
    /// Shows, read-only, the licences of the libraries that the program ships.
    /// </summary>
    public class FrmLicense : Form
    {
        const string Licenses = """
            This program ships these libraries, each under the MIT License below:
            System.Buffers, System.Memory, System.Numerics.Vectors,
            System.Resources.Extensions, System.Runtime.CompilerServices.Unsafe
            Copyright (c) .NET Foundation and Contributors

            The MIT License (MIT)

            Permission is hereby granted, free of charge, to any person obtaining a copy of this software and associated documentation files (the "Software"), to deal in the Software without restriction, including without limitation the rights to use, copy, modify, merge, publish, distribute, sublicense, and/or sell copies of the Software, and to permit persons to whom the Software is furnished to do so, subject to the following conditions:

            The above copyright notice and this permission notice shall be included in all copies or substantial portions of the Software.

            THE SOFTWARE IS PROVIDED "AS IS", WITHOUT WARRANTY OF ANY KIND, EXPRESS OR IMPLIED, INCLUDING BUT NOT LIMITED TO THE WARRANTIES OF MERCHANTABILITY, FITNESS FOR A PARTICULAR PURPOSE AND NONINFRINGEMENT. IN NO EVENT SHALL THE AUTHORS OR COPYRIGHT HOLDERS BE LIABLE FOR ANY CLAIM, DAMAGES OR OTHER LIABILITY, WHETHER IN AN ACTION OF CONTRACT, TORT OR OTHERWISE, ARISING FROM, OUT OF OR IN CONNECTION WITH THE SOFTWARE OR THE USE OR OTHER DEALINGS IN THE SOFTWARE.
            """;

        public FrmLicense()
        {
            var close = new Button { Text = "閉じる", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            // A multiline TextBox breaks lines only at CR LF, so the literal's line ends become
            // Environment.NewLine.
            Controls.Add(new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Dock = DockStyle.Fill,
                Text = Licenses.Replace("\n", Environment.NewLine),
            });
            // Added after the text box so it docks first and keeps the bottom edge; the Fill text
            // box takes what is left.
            Controls.Add(close);
            // Enter and Esc both close the form through the button's OK result.
            AcceptButton = close;
            CancelButton = close;
            ClientSize = new Size(480, 360);
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "License";
        }
    }
}
