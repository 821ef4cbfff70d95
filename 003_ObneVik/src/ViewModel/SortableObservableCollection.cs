/*
 * An ObservableCollection that can take many items or be re-sorted in place while raising one
 * Reset notification instead of one per change. Both operations set _suppressNotification, which
 * OnCollectionChanged checks, and clear it before sending the Reset.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace ObneVik.ViewModel
{
    public class SortableObservableCollection<T> : ObservableCollection<T>
    {
        private bool _suppressNotification;
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (!_suppressNotification)
                base.OnCollectionChanged(e);
        }

        public void AddRange(IEnumerable<T> list)
        {
            // A null list does nothing; an empty one still raises Reset.
            if (list == null) return;
            _suppressNotification = true;
            foreach (T item in list)
            {
                Add(item);
            }
            _suppressNotification = false;

            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public void Sort(Comparison<T> comparison)
        {
            // An empty collection raises nothing. The sort is not stable, so equal items may
            // change order.
            if (this.Count > 0)
            {
                _suppressNotification = true;
                Quicksort(comparison);
                _suppressNotification = false;

                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        /// <summary>
        /// From List.cs in BCL.
        /// </summary>
        /// <param name="comparison"></param>
        private void Quicksort(Comparison<T> comparison)
        {
            Quicksort(comparison, 0, this.Count - 1);
        }

        /// <summary>
        /// Hoare-style partition around the middle item; each scan stops at the pivot value, which
        /// keeps the indices inside [left, right]. Example [3,1,2]: pivot 1, swapping 3 and 2 gives
        /// [1,3,2], then the part [3,2] sorts to [1,2,3].
        /// </summary>
        private void Quicksort(Comparison<T> comparison, int left, int right)
        {
            int lower = left;
            int upper = right;
            T pivot = this.Items[(left + right) / 2];
            while (lower <= upper)
            {
                while (comparison(this.Items[lower], pivot) < 0)
                {
                    lower++;
                }
                while (comparison(this.Items[upper], pivot) > 0)
                {
                    upper--;
                }
                if (lower <= upper)
                {
                    if (lower < upper)
                    {
                        // Swaps write to Items, the wrapped list, which bypasses the collection's
                        // own per-item change events.
                        T temp = this.Items[lower];
                        this.Items[lower] = this.Items[upper];
                        this.Items[upper] = temp;
                    }
                    lower++;
                    upper--;
                }
            }
            if (left < upper)
            {
                Quicksort(comparison, left, upper);
            }
            if (lower < right)
            {
                Quicksort(comparison, lower, right);
            }
        }
    }
}
