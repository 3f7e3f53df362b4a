/*
 * A text box that shows a grey "Search" placeholder when it is empty and unfocused, and passes
 * TextChanged on only for real text. IsValidSearchText marks whether Text holds a search. Gaining
 * focus clears the placeholder, and losing focus either trims the text or restores the
 * placeholder.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CalbeRa
{
    public class SearchBox : TextBox
    {
        private const string cSearchText = "Search";

        private System.ComponentModel.IContainer components;
        public bool IsValidSearchText { get; protected set; }

        public SearchBox()
        {
            InitializeComponent();

            ValidateSearchText();
        }

        #region Search related member functions

        protected void ValidateSearchText()
        {
            string text = Text.Trim();
            // Setting the flag before Text means a trimmed change, such as "  road " becoming
            // "road", raises TextChanged. In the else branch the flag is cleared first, so the
            // placeholder never does.
            if (text.Length > 0)
            {
                IsValidSearchText = true;
                ForeColor = SystemColors.WindowText;
                Text = text;
            }
            else
            {
                IsValidSearchText = false;
                ForeColor = SystemColors.GrayText;
                Text = cSearchText;
            }
        }

        #endregion

        protected override void OnGotFocus(EventArgs e)
        {
            // Clears the placeholder only, so an earlier search stays. The flag is still false
            // here, so clearing it raises no TextChanged.
            if (!IsValidSearchText)
            {
                Text = "";
                IsValidSearchText = true;
                ForeColor = SystemColors.WindowText;
            }

            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            ValidateSearchText();

            base.OnLostFocus(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // While the flag is false the event is swallowed, so listeners never see the
            // placeholder as a search.
            if (IsValidSearchText)
                base.OnTextChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
