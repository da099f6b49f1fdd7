/*
 * Packs rectangles into a bounding area that can grow, using candidate corner points kept in
 * ascending X+Y order. TryPlace tries each point in that order, checks bounds and overlap through
 * CanPlace, then slides the rectangle left or down. Place records the rectangle and adds two new
 * corners. TryFitWithin retries TryPlace, growing the bounds in steps of 10 up to given limits,
 * and restores the starting size if the limits are reached without a fit.
 */
using System;
using System.Collections.Generic;

namespace RectanglePacking
{
	public class RectanglePacker
	{
		private PackingGeometry.PlacedRect bounds;
		public List<PackingGeometry.PlacedRect> PlacedRects;
		/// <summary>
		/// Candidate top-left corners, sorted by X+Y through InsertFreeSpace; starts with the
		/// origin.
		/// </summary>
		private List<GridGeometry.GridPoint> freePoints;
		private long usedArea;

		public RectanglePacker(int width, int height)
		{
			bounds = new PackingGeometry.PlacedRect(0, 0, width, height, null);
			PlacedRects = new List<PackingGeometry.PlacedRect>();
			freePoints = new List<GridGeometry.GridPoint>();
			freePoints.Add(new GridGeometry.GridPoint(0, 0));
			usedArea = 0;
		}

		public bool HasWidth()
		{
			return bounds.Width > 0;
		}

		public int Width()
		{
			return bounds.Width;
		}

		public int Height => bounds.Height;

		public long Area()
		{
			return bounds.Width * bounds.Height;
		}

		public bool CanPlace(PackingGeometry.PlacedRect rect)
		{
			if (!bounds.ContainsRect(rect))
			{
				return false;
			}
			foreach (PackingGeometry.PlacedRect item in PlacedRects)
			{
				if (item.Overlaps(rect))
				{
					return false;
				}
			}
			return true;
		}

		public void InsertFreeSpace(GridGeometry.GridPoint point)
		{
			bool found = false;
			int index = 0;
			foreach (GridGeometry.GridPoint item in freePoints)
			{
				// Strict comparison keeps equal sums in arrival order: inserting (2,3) into
				// [(0,0),(5,0)] appends it after (5,0), since 5 is not less than 5.
				if (point.X + point.Y < item.X + item.Y)
				{
					found = true;
					break;
				}
				index++;
			}
			if (found)
			{
				freePoints.Insert(index, point);
				return;
			}
			freePoints.Add(point);
		}

		public void Place(PackingGeometry.PlacedRect rect)
		{
			PlacedRects.Add(rect);
			usedArea += rect.Width * rect.Height;
			// New corners directly above and to the right of the placed rectangle.
			InsertFreeSpace(new GridGeometry.GridPoint(rect.X, rect.Y + rect.Height));
			InsertFreeSpace(new GridGeometry.GridPoint(rect.X + rect.Width, rect.Y));
		}

		public bool TryPlace(PackingGeometry.PlacedRect rect)
		{
			bool found = false;
			int index = 0;
			foreach (GridGeometry.GridPoint item in freePoints)
			{
				PackingGeometry.PlacedRect candidate = new PackingGeometry.PlacedRect(item.X, item.Y, rect.Width, rect.Height, rect.Tag);
				if (CanPlace(candidate))
				{
					rect = candidate;
					found = true;
					break;
				}
				index++;
			}
			if (found)
			{
				// The chosen point is consumed even though the rectangle may then shift away from
				// it.
				freePoints.RemoveAt(index);
				int i;
				// The loop ends with i one past the last free left shift, or X+1 if it reached the
				// edge, so i-1 steps are usable.
				for (i = 1; i <= rect.X; i++)
				{
					if (!CanPlace(new PackingGeometry.PlacedRect(rect.X - i, rect.Y, rect.Width, rect.Height, rect.Tag)))
					{
						break;
					}
				}
				int j;
				for (j = 1; j <= rect.Y; j++)
				{
					if (!CanPlace(new PackingGeometry.PlacedRect(rect.X, rect.Y - j, rect.Width, rect.Height, rect.Tag)))
					{
						break;
					}
				}
				// Shifts along the axis with more room; ties shift left. At (5,4), with left
				// blocked at i=3 and down reaching j=5, Y drops by 4 to 0.
				if (j > i)
				{
					rect.Y -= j - 1;
				}
				else
				{
					rect.X -= i - 1;
				}
				Place(rect);
			}
			return found;
		}

		public bool TryFitWithin(PackingGeometry.PlacedRect rect, int maxWidth, int maxHeight)
		{
			// Non-positive widths count as fitted without placing anything.
			if (rect.Width <= 0)
			{
				return true;
			}
			int originalWidth = bounds.Width;
			int originalHeight = bounds.Height;
			while (!TryPlace(rect))
			{
				int currentWidth = bounds.Width;
				int currentHeight = bounds.Height;
				if (currentWidth >= maxWidth && currentHeight >= maxHeight)
				{
					bounds.Width = originalWidth;
					bounds.Height = originalHeight;
					return false;
				}
				// Widens when narrower than tall, or when square and the rectangle is at least as
				// wide as tall.
				if (currentWidth < maxWidth && (currentWidth < currentHeight || (currentWidth == currentHeight && rect.Width >= rect.Height)))
				{
					bounds.Width = Math.Min(maxWidth, currentWidth + 10);
				}
				else
				{
					bounds.Height = Math.Min(maxHeight, currentHeight + 10);
				}
				if (TryPlace(rect))
				{
					break;
				}
				// Undoes the first growth and tries growing only the other dimension.
				if (currentWidth != bounds.Width)
				{
					bounds.Width = currentWidth;
					if (currentHeight < maxHeight)
					{
						bounds.Height = Math.Min(maxHeight, currentHeight + 10);
					}
				}
				else
				{
					bounds.Height = currentHeight;
					if (currentWidth < maxWidth)
					{
						bounds.Width = Math.Min(maxWidth, currentWidth + 10);
					}
				}
				if ((currentWidth != bounds.Width || currentHeight != bounds.Height) && TryPlace(rect))
				{
					break;
				}
				// Grows both sides, capped at the limits, before the loop retries.
				bounds.Width = currentWidth;
				bounds.Height = currentHeight;
				if (currentWidth < maxWidth)
				{
					bounds.Width = Math.Min(maxWidth, currentWidth + 10);
				}
				if (currentHeight < maxHeight)
				{
					bounds.Height = Math.Min(maxHeight, currentHeight + 10);
				}
			}
			return true;
		}
	}
}
