/*
 * A TextBox that carries a settable Hint string alongside its text.
 */
namespace CalbeRa
{
    using System;
    using System.Windows.Forms;

    class HintTextBox : TextBox
    {
        public String Hint { get; set; }

        public HintTextBox() { }
    }
}
