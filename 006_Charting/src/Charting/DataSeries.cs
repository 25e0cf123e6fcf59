/*
 * Wraps a list of data points and hands out that list's enumerator, so the series yields its
 * points in list order. A new series starts with asynchronous sampling. Two element names are read
 * once from a string table when the type is first used.
 */
using System.Collections;
using System.Collections.Generic;
using EncodedStrings;

namespace Charting
{
    public class DataSeries : IEnumerable<DataPoint>
    {
        private static readonly string cCollectorCollectionRootElement;
        private static readonly string cCollectorCollectionListElement;
        private float _bufferSize = 10f;
        private List<DataPoint> _collectors;

        /// <summary>
        /// Chains with a new list, so a series built this way starts empty.
        /// </summary>
        public DataSeries() : this (new List<DataPoint>())
        {
        }

        /// <summary>
        /// The list is kept as given rather than copied, and both enumerators read it directly.
        /// </summary>
        private DataSeries(List<DataPoint> collectors)
        {
            _collectors = collectors;

            Sampling = TransferMode.Asynchronous;
        }

        /// <summary>
        /// Gets or sets the collection type associated with this collection.
        /// </summary>
        public TransferMode Sampling { get; set; }

        public IEnumerator<DataPoint> GetEnumerator()
        {
            return _collectors.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _collectors.GetEnumerator();
        }

        /// <summary>
        /// Runs once, before the type is first used, to fill the two static element names.
        /// </summary>
        static DataSeries()
        {
            cCollectorCollectionRootElement = (string)StringTable.GetStringAt316();
            cCollectorCollectionListElement = (string)StringTable.GetStringAt288();
        }
    }


}
