/*
 * Maps a number to a color by finding the first of an ascending list of stop values that the
 * number does not exceed. Stops and colors are stored as parallel arrays. The constructor, SetStop
 * and FromXml all enforce the same shape: at least two stops, one color per stop, and stops
 * strictly increasing. WriteXml and FromXml round-trip the two arrays as sibling lists of stop and
 * color elements, and Clone returns a copy with its own arrays.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Xml;
using App;
using WelmeBex.Resources.General;
using Styling;

namespace PidSelection {
    public class ColorBands {
        /// <summary>
        /// Parallel to colors: colors[i] is used for values above stops[i - 1] up to and including
        /// stops[i].
        /// </summary>
        private double[] stops;
        private Color[] colors;

        /// <summary>
        /// The arrays are kept as passed, not copied, so the caller and this instance share them;
        /// Clone is what produces separate arrays.
        /// </summary>
        public ColorBands(double[] stops, Color[] colors) {
            if (stops == null || stops.Length < 2) {
                throw new ArgumentException(PayloadLoader.ReadTooFewStopsMessage());
            }
            if (colors == null || colors.Length < 2) {
                throw new ArgumentException(PayloadLoader.ReadTooFewColorsMessage());
            }
            if (colors.Length != stops.Length) {
                throw new ArgumentException(PayloadLoader.ReadCountMismatchMessage());
            }
            // Equal neighbours are rejected too, so {0, 10, 10} throws; ColorFor relies on this
            // ascending order to pick the first matching stop.
            for (int i = 1; i < stops.Length; i++) {
                if (stops[i] <= stops[i - 1]) {
                    throw new ArgumentException(PayloadLoader.ReadUnorderedStopsMessage());
                }
            }
            this.stops = stops;
            this.colors = colors;
        }

        public static ColorBands Default {
            get {
                return new ColorBands(new double[] {
                    0,
                    10,
                    20,
                    30
                }, new Color[] {
                    Color.LightGreen,
                    Color.Yellow,
                    Color.Orange,
                    Color.Red
                });
            }
        }

        public double[] Stops {
            get { return stops; }
        }

        public Color[] Colors {
            get { return colors; }
        }

        public void SetColor(int index, Color color) {
            if (index < 0 || index >= colors.Length) {
                throw new ArgumentException(PayloadLoader.ReadIndexOutOfRangeMessage());
            }
            colors[index] = color;
        }

        /// <summary>
        /// The stop is validated and written first, so if it throws, the color at that index is
        /// left unchanged.
        /// </summary>
        public void SetStop(int index, double value, Color color) {
            SetStop(index, value);
            colors[index] = color;
        }

        public void SetStop(int index, double value) {
            if (index < 0 || index >= stops.Length) {
                throw new ArgumentException(PayloadLoader.ReadIndexOutOfRangeMessage());
            }
            // Each new value must stay strictly between its neighbours, and the two end stops are
            // bounded on one side only. With stops {0, 10, 20, 30}, SetStop(1, 20) throws,
            // SetStop(1, 15) succeeds and SetStop(3, 100) succeeds.
            if (index == 0) {
                if (value >= stops[1]) {
                    throw new ArgumentException(Strings.InvalidValueText);
                }
            } else if (index == stops.Length - 1) {
                if (value <= stops[index - 1]) {
                    throw new ArgumentException(Strings.InvalidValueText);
                }
            } else if (value >= stops[index + 1] || value <= stops[index - 1]) {
                throw new ArgumentException(Strings.InvalidValueText);
            }
            stops[index] = value;
        }

        /// <summary>
        /// Returns the color of the first stop that is greater than or equal to the value, and
        /// values above the last stop also get the last color. With the Default bands, 10 gives
        /// Yellow, 15 gives Orange, -5 gives LightGreen and 35 gives Red.
        /// </summary>
        public Color ColorFor(double value) {
            for (int i = 0; i < stops.Length; i++) {
                if (value <= stops[i]) {
                    return colors[i];
                }
            }
            return colors[colors.Length - 1];
        }

        public void WriteXml(XmlWriter writer, CultureInfo culture) {
            writer.WriteStartElement(PayloadLoader.ReadStopsTag());
            foreach (double stop in stops) {
                writer.WriteStartElement(PayloadLoader.ReadStopTag());
                writer.WriteString(stop.ToString(culture));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteStartElement(PayloadLoader.ReadColorsTag());
            foreach (Color color in colors) {
                writer.WriteStartElement(PayloadLoader.ReadColorTag());
                writer.WriteString(ColorText.ToText(color));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Because the lists are handed to the constructor, a stored band set with too few entries,
        /// mismatched counts or unordered stops throws ArgumentException here. Numbers are parsed
        /// with the given culture, which must be the one WriteXml used.
        /// </summary>
        public static ColorBands FromXml(XmlNode node, CultureInfo culture) {
            List<double> list = new List<double>();
            foreach (XmlNode xmlNode in node[PayloadLoader.ReadStopsTag()].SelectNodes(PayloadLoader.ReadStopTag())) {
                list.Add(double.Parse(xmlNode.InnerText, culture));
            }
            List<Color> list2 = new List<Color>();
            foreach (XmlNode xmlNode2 in node[PayloadLoader.ReadColorsTag()].SelectNodes(PayloadLoader.ReadColorTag())) {
                list2.Add(ColorText.FromText(xmlNode2.InnerText));
            }
            return new ColorBands(list.ToArray(), list2.ToArray());
        }

        public ColorBands Clone() {
            double[] stopsCopy = new double[stops.Length];
            Array.Copy(stops, stopsCopy, stops.Length);
            Color[] array = new Color[colors.Length];
            Array.Copy(colors, array, colors.Length);
            return new ColorBands(stopsCopy, array);
        }
    }
}
