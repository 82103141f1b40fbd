/*
 * Provides bindable sample data: a SampleDataSource owns an ItemCollection of Item objects, and
 * each Item has three string properties and one bool that raise PropertyChanged when their value
 * changes. The constructor fills the source by applying a XAML resource to the object itself
 * through LoadComponent, so the collection's contents come from that markup rather than from code.
 * Both classes keep their event handlers in a single delegate field that is updated by a
 * compare-and-swap loop, so subscribers can be added or removed from several threads without a
 * lock.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
namespace Expression.Blend.SampleData.SampleDataSource
{
    public class SampleDataSource : INotifyPropertyChanged
    {
        private PropertyChangedEventHandler _propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Take a snapshot of the handler list. Each pass builds a combined delegate from
                // the snapshot and publishes it only if the field still holds that snapshot. If
                // another thread swapped the field in between, CompareExchange returns the newer
                // value, which becomes the next snapshot, and the loop retries.
                PropertyChangedEventHandler current = _propertyChanged;

                PropertyChangedEventHandler original;
                do
                {
                    original = current;
                    PropertyChangedEventHandler updated = (PropertyChangedEventHandler) Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange(
                        ref _propertyChanged, updated, original);
                } while (!ReferenceEquals(current, original));
            }
            remove
            {
                PropertyChangedEventHandler current = _propertyChanged;

                PropertyChangedEventHandler original;
                do
                {
                    original = current;
                    // Delegate.Remove returns the list unchanged when value is not subscribed, and
                    // returns null when the last handler leaves, so an empty list is stored as
                    // null.
                    PropertyChangedEventHandler updated = (PropertyChangedEventHandler) Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange(
                        ref _propertyChanged, updated, original);
                } while (!ReferenceEquals(current, original));
            }
        }
    
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Nothing is raised while no handler is subscribed.
            if ((null != _propertyChanged))
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Only the contents change; the shown code never reassigns this reference.
        /// </summary>
        private ItemCollection _Collection = new ItemCollection();
        
        public SampleDataSource()
        {
            // If the stream comes back null, loading is skipped, and any exception is swallowed.
            // In both cases the source keeps an empty collection.
            try
            {
                Uri resourceUri = new Uri("/WpfApplication156;component/SampleData/SampleDataSource/SampleDataSource.xaml", UriKind.Relative);
                if (System.Windows.Application.GetResourceStream(resourceUri) != null)
                {
                    System.Windows.Application.LoadComponent(this, resourceUri);
                }
            }
            catch (Exception)
            {
            }
        }
    
        public ItemCollection Collection
        {
            get
            {
                return this._Collection;
            }
        }
    }

    public class Item : INotifyPropertyChanged
    {
        private PropertyChangedEventHandler _propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler current = _propertyChanged;

                PropertyChangedEventHandler original;
                do
                {
                    original = current;
                    PropertyChangedEventHandler updated = (PropertyChangedEventHandler) Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange(
                        ref _propertyChanged, updated, original);
                } while (!ReferenceEquals(current, original));
            }
            remove
            {
                PropertyChangedEventHandler current = _propertyChanged;

                PropertyChangedEventHandler original;
                do
                {
                    original = current;
                    PropertyChangedEventHandler updated = (PropertyChangedEventHandler) Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange(
                        ref _propertyChanged, updated, original);
                } while (!ReferenceEquals(current, original));
            }
        }

        /// <summary>
        /// Raises this object's PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The property that has a new value.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if ((null != _propertyChanged))
            {
                _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The strings start as string.Empty rather than null, so a binding reads a non-null value
        /// until one is assigned.
        /// </summary>
        private string _Property1 = string.Empty;
        
        private bool _Property2 = false;
        
        private string _Property3 = string.Empty;
        
        private string _Property4 = string.Empty;
        
        public Item()
        {
        }

        public string Property1
        {
            get
            {
                return this._Property1;
            }
            set
            {
                // String != compares contents, not references. Setting Property1 from "a" to
                // another "a" instance raises no event, while changing it to "b" raises
                // PropertyChanged named "Property1".
                if ((this._Property1 != value))
                {
                    this._Property1 = value;
                    OnPropertyChanged("Property1");
                }
            }
        }
        
        public bool Property2
        {
            get
            {
                return this._Property2;
            }
            set
            {
                // Because this is a bool comparison, only a flip between true and false notifies.
                if ((this._Property2 != value))
                {
                    this._Property2 = value;
                    OnPropertyChanged("Property2");
                }
            }
        }
        
        public string Property3
        {
            get
            {
                return this._Property3;
            }
            set
            {
                if ((this._Property3 != value))
                {
                    this._Property3 = value;
                    OnPropertyChanged("Property3");
                }
            }
        }
        
        public string Property4
        {
            get
            {
                return this._Property4;
            }
            set
            {
                if ((this._Property4 != value))
                {
                    this._Property4 = value;
                    OnPropertyChanged("Property4");
                }
            }
        }
    }

    /// <summary>
    /// It inherits change notifications from ObservableCollection, so bound lists update when items
    /// are added, removed, replaced or moved.
    /// </summary>
    public class ItemCollection : ObservableCollection<Item>
    {
    }
}
