/*
 * Event data carrying one string, fixed at construction because the Text setter is private.
 */
using System;

namespace Dashboard {
  public class TextEventArgs : EventArgs {
    #region Properties
    private string m_text;
    public string Text {
      get { return m_text; }
      private set { m_text = value; }
    }
    #endregion

    public TextEventArgs(string text) {
      this.Text = text;
    }
  }
}
