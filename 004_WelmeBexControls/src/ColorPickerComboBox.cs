/*
 * Owner-drawn, list-only combo box for choosing a colour. The list holds the names of every public
 * static property declared on Color and on SystemColors, then one wrapper entry for a colour
 * without a listed name, then a final "Custom..." entry. Drawing, the Color property and selection
 * handling tell these three kinds of item apart by comparing references against the two stored
 * entries, and turn name items back into colours with Color.FromName. Picking "Custom..." shows a
 * colour dialog, stores the result in the wrapper and moves the selection there, which raises
 * ColorChanged.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace WelmeBex.Controls
{
    public class ColorPickerComboBox : ComboBox
    {
        /// <summary>
        /// A single entry for any colour that matches no listed name; its Color is changed in
        /// place, so the list keeps one such entry however many of these colours are set.
        /// </summary>
        private ColorWrapper _colorWrapper;
        private CustomColorPlaceholder _customColorPlaceholder;

        public ColorPickerComboBox()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;

            if (!DesignMode)
            {
                var propInfos = typeof(Color).GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly);
                foreach (var propInfo in propInfos)
                {
                    this.Items.Add(propInfo.Name);
                }

                propInfos = typeof(SystemColors).GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly);
                foreach (var propInfo in propInfos)
                {
                    this.Items.Add(propInfo.Name);
                }

                _colorWrapper = new ColorWrapper { Color = Color.FromArgb(51, 51, 51) };
                // The wrapper goes after all names and before the placeholder, so "Custom..." is
                // the last item.
                this.Items.Add(_colorWrapper);

                _customColorPlaceholder = new CustomColorPlaceholder();
                this.Items.Add(_customColorPlaceholder);
            }

            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            var g = e.Graphics;
            var rcItem = e.Bounds;
            e.DrawBackground();

            if (e.Index >= 0)
            {
                var comboItem = this.Items[e.Index];

                if (comboItem == _customColorPlaceholder)
                {
                    // The placeholder gets text only, at the same 30-pixel indent as the other
                    // labels, so it lines up with them without a swatch.
                    g.DrawString(comboItem.ToString(), this.Font, Brushes.Black, rcItem.X + 30, rcItem.Top);
                    return;
                }

                // The wrapper supplies its stored colour; every other item is a name, turned back
                // into a colour by Color.FromName.
                using (var brush = new SolidBrush(comboItem == _colorWrapper ? _colorWrapper.Color : Color.FromName(comboItem.ToString())))
                {
                    var rc = new Rectangle(rcItem.X, rcItem.Y + 2, rcItem.X + 20, rcItem.Height - 4);
                    g.FillRectangle(brush, rc);
                    using (var pen = new Pen(Color.Black, .5f))
                    {
                        g.DrawRectangle(pen, rc);
                    }

                    g.DrawString(comboItem.ToString(), this.Font, Brushes.Black, rcItem.X + 30, rcItem.Top);
                }
            }
        }

        public Color Color
        {
            get
            {
                if (this.SelectedItem == _colorWrapper)
                {
                    return _colorWrapper.Color;
                }

                // For a name item such as "Red", FromName rebuilds the colour; with nothing
                // selected the result is Color.Empty.
                return this.SelectedItem == null ? Color.Empty : Color.FromName(this.SelectedItem.ToString());
            }

            set
            {
                // For a colour with no known name, Name is its hex ARGB text. That matches no
                // item, so the colour goes into the wrapper entry.
                if (this.Items.Contains(value.Name))
                {
                    this.SelectedItem = value.Name;
                }
                else
                {
                    // Example: Color.FromArgb(255, 0, 0) has the Name "ffff0000", not "Red", so it
                    // lands here even though a Red item exists.
                    _colorWrapper.Color = value;
                    this.SelectedItem = _colorWrapper;
                }
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);

            // Selecting the placeholder does not raise ColorChanged here; moving the selection to
            // the wrapper below re-enters this method, and that call raises it once.
            if (this.SelectedItem == _customColorPlaceholder)
            {
                using (var dlg = new ColorDialog())
                {
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        _colorWrapper.Color = dlg.Color;
                    }
                }

                // Runs whether or not the dialog was confirmed, so on Cancel the wrapper's
                // previous colour becomes the selection and the placeholder does not stay
                // selected.
                this.SelectedItem = _colorWrapper;
                return;
            }

            this.OnColorChanged(e);
        }

        protected virtual void OnColorChanged(EventArgs e)
        {
            this.ColorChanged?.Invoke(this, e);
        }

        public event EventHandler ColorChanged;
    }

    class ColorWrapper
    {
        public Color Color { get; set; }
        /// <summary>
        /// Shows only R, G and B; alpha is not part of the text.
        /// </summary>
        public override string ToString() => $"({this.Color.R}, {this.Color.G}, {this.Color.B})";
    }

    class CustomColorPlaceholder
    {
        public override string ToString() => "Custom...";
    }
}
