/*
 * Event data that carries a single long position value for listeners.
 */
using System;

namespace Events
{
	public class PositionEventArgs : EventArgs
	{
		private long position;

		public long Position
		{
			get
			{
				return position;
			}
			set
			{
				position = value;
			}
		}
	}
}
