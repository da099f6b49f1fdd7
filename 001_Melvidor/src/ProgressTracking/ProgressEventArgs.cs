/*
 * Holds progress data (a state text, current and total counts, and a percentage) as event
 * arguments that also raise PropertyChanged each time a property is set, so bound listeners see
 * every change. Update and CopyFrom set all four properties, and Advance increments Current and
 * can recompute the percentage. Each property's change notice names it with a string-table lookup
 * by number.
 */
using System;
using System.ComponentModel;

namespace ProgressTracking;

public class ProgressEventArgs : EventArgs, INotifyPropertyChanged
{
	private string state;

	private int current;

	private int total;

	private int progress;

	private PropertyChangedEventHandler propertyChanged;

	public string State
	{
		get
		{
			return state;
		}
		set
		{
			state = value;
			OnPropertyChanged(StringResources.StringTable.GetMessage(34740));
		}
	}

	public int Current
	{
		get
		{
			return current;
		}
		set
		{
			current = value;
			OnPropertyChanged(StringResources.StringTable.GetMessage(34754));
		}
	}

	public int Total
	{
		get
		{
			return total;
		}
		set
		{
			total = value;
			OnPropertyChanged(StringResources.StringTable.GetMessage(34772));
		}
	}

	public int Progress
	{
		get
		{
			return progress;
		}
		set
		{
			progress = value;
			OnPropertyChanged(StringResources.StringTable.GetMessage(34786));
		}
	}

	/// <summary>
	/// Subscribe and unsubscribe use a compare-and-swap loop: if another thread changed the
	/// delegate between the read and the exchange, it retries on the new value so no handler is
	/// lost.
	/// </summary>
	public event PropertyChangedEventHandler PropertyChanged
	{
		add
		{
			PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
			PropertyChangedEventHandler propertyChangedEventHandler2;
			do
			{
				propertyChangedEventHandler2 = propertyChangedEventHandler;
				PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
				propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, value2, propertyChangedEventHandler2);
			}
			while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
		}
		remove
		{
			PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
			PropertyChangedEventHandler propertyChangedEventHandler2;
			do
			{
				propertyChangedEventHandler2 = propertyChangedEventHandler;
				PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
				propertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref propertyChanged, value2, propertyChangedEventHandler2);
			}
			while ((object)propertyChangedEventHandler != propertyChangedEventHandler2);
		}
	}

	public ProgressEventArgs()
	{
		State = string.Empty;
	}

	/// <summary>
	/// Each setter raises its own notice, in the order State, Current, Total, Progress. Progress is
	/// taken as passed (default 0), not derived from the counts.
	/// </summary>
	public void Update(string newState, int newTotal, int newCurrent = 0, int newProgress = 0)
	{
		State = newState;
		Current = newCurrent;
		Total = newTotal;
		Progress = newProgress;
	}

	/// <summary>
	/// A null other throws on the first read.
	/// </summary>
	public void CopyFrom(ProgressEventArgs other)
	{
		State = other.State;
		Current = other.Current;
		Total = other.Total;
		Progress = other.Progress;
	}

	/// <summary>
	/// Example: Current 3, Total 8 gives Current 4 and Progress 400/8 = 50, with integer division
	/// truncating. When Total is 0 the division is skipped and Progress keeps its old value.
	/// </summary>
	public int Advance(int step = 1, bool updateProgress = true)
	{
		Current += step;
		if (updateProgress && Total != 0)
		{
			Progress = Current * 100 / Total;
		}
		return Current;
	}

	private void OnPropertyChanged(string propertyName)
	{
		// Reading the delegate into a local means a handler removed on another thread after the
		// null check cannot cause a null call.
		PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
		if (propertyChangedEventHandler != null)
		{
			propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
