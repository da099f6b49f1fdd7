namespace Collections
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Collections.Specialized;
  using System.ComponentModel;

  /// <summary>
  /// Wrapper for automatically fired collection changed event while using properties of single element in lists.
  /// </summary>
  /// <typeparam name="T"> type of element in collection(must implement INotifyPropertyChanged interface). </typeparam>
  public sealed class ObservableList<T> : ObservableCollection<T> where T : IComparable, INotifyPropertyChanged
  {
    public ObservableList()
    {
      // Hooking the list's own event means every insertion, including those from the copying
      // constructor, subscribes the item's PropertyChanged.
      this.CollectionChanged += this.MyObservableCollection_CollectionChanged;
    }

    public ObservableList(IEnumerable<T> c)
        : this()
    {
      foreach (var item in c)
      {
        this.Add(item);
      }
    }

    private void MyObservableCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs arg)
    {
      // A Replace event carries both NewItems and OldItems. For the self-Replace raised below, the
      // += and -= cancel out, so the item keeps exactly one handler.
      if (arg.NewItems != null)
      {
        foreach (var item in arg.NewItems)
        {
          ((INotifyPropertyChanged)item).PropertyChanged += this.HandleItemPropertyChanged;
        }
      }

      // Removed items are unhooked so they stop raising changes on this list.
      if (arg.OldItems != null)
      {
        foreach (var item in arg.OldItems)
        {
          ((INotifyPropertyChanged)item).PropertyChanged -= this.HandleItemPropertyChanged;
        }
      }
    }

    protected override void ClearItems()
    {
      // A Reset event carries no old items, so the items are unhooked here before they are cleared.
      foreach (var item in this.Items)
      {
        item.PropertyChanged -= this.HandleItemPropertyChanged;
      }

      base.ClearItems();
    }

    private void HandleItemPropertyChanged(object sender, PropertyChangedEventArgs args)
    {
      // An item property change is reported as the item replacing itself at its current index, so
      // bound views refresh just that entry.
      var propertyArgs = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, sender, sender, this.IndexOf((T)sender));
      this.OnCollectionChanged(propertyArgs);
    }
  }
}
