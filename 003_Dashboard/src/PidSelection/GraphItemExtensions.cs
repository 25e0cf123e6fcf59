/*
 * Extension methods that, only when the license check reports invalid, cap a GraphSeriesList and
 * then move repeated graph numbers to new numbers above the current maximum. With a valid license
 * both leave the list untouched.
 */
using Forms2;
using System.Collections.Generic;
using System.Linq;

namespace PidSelection {
	internal static class GraphItemExtensions {
		internal static GraphSeriesList TrimToLimit(this GraphSeriesList items) {
			if (!global::Api.ApiClient.IsTrial.CurrentLicense.IsValid) {
				if (items.Count > GraphConfigPanel.MaxSignals) {
					// Keeps the first four series and removes the rest; ToArray copies the tail
					// first, so the list is not changed while it is being enumerated.
					foreach (GraphSeries item in items.Skip(4).ToArray<GraphSeries>()) {
						items.Remove(item);
					}
				}
				RenumberDuplicates(items);
			}
			return items;
		}
		
		internal static bool RenumberDuplicates(this GraphSeriesList items) {
			if (!global::Api.ApiClient.IsTrial.CurrentLicense.IsValid) {
				bool changed = false;
				Dictionary<int, int> counts = new Dictionary<int, int>();
				// New numbers are handed out above this maximum.
				int maxNumber = items.Select(series => series.GraphNumber).Max();
				foreach (GraphSeries item in items) {
					int count;
					if (counts.TryGetValue(item.GraphNumber, out count)) {
						// The first two uses of a number stay, and each later use is moved. For
						// numbers 1,1,1,2 the maximum is 2, so the third 1 becomes 3 and the
						// method returns true.
						if (count >= 2) {
							changed = true;
							item.GraphNumber = maxNumber + 1;
							maxNumber++;
							if (counts.ContainsKey(item.GraphNumber)) {
								counts[item.GraphNumber]++;
							}
							else {
								counts.Add(item.GraphNumber, 1);
							}
						}
						else {
							counts[item.GraphNumber]++;
						}
					}
					else {
						counts.Add(item.GraphNumber, 1);
					}
				}
				return changed;
			}
			// With a valid license nothing is checked and the method returns false.
			return default(bool);
		}
	}
}
