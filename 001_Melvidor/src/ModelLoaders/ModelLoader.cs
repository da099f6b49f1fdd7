/*
 * Picks a model importer by file extension and gives concrete importers shared progress reporting
 * and range checks. CreateLoader looks up the lower-cased extension in a table built once by the
 * static constructor. It runs the matching factory for a fresh instance and hands it the caller's
 * cancellation source. Subclasses implement Load and call ReportProgress and the Validate helpers
 * while reading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using ModelLoaderContracts;
using StringResources;
using Melvidor.Data;

namespace ModelLoaders
{
	
	public abstract class ModelLoader : IModelLoader
	{
		
		private CancellationTokenSource cancelToken;
		/// <summary>
		/// Last percentage raised; it starts at 0, so a first report of 0 raises no event.
		/// </summary>
		private int lastProgress;
		
		private static readonly Dictionary<string, global::System.Func<IModelLoader>> loaderFactories;
		
		public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
		
		public abstract bool IsLoaded { get; }
		
		public abstract List<Model3> Load(Stream stream);
		
		public CancellationTokenSource CancelToken
		{
			
			get
			{
				
				return cancelToken;
			}
			
			set
			{
				
				cancelToken = value;
			}
		}
		
		public static IModelLoader CreateLoader(string extension, CancellationTokenSource cancelTokenSource)
		{
			
			// An extension not in the table throws KeyNotFoundException from the dictionary
			// indexer; each call returns a new importer.
			IModelLoader loader = loaderFactories[extension.ToLower()]();
			loader.CancelToken = cancelTokenSource;
			return loader;
		}
		
		protected void ReportProgress(long position, long length)
		{
			
			// Turns a position into a truncated whole percentage: position 512 of length 2048
			// gives 25.
			ReportProgress((int) (position * 100.0 / length));
		}
		
		protected void ReportProgress(int newProgress)
		{
			
			// Repeated positions within the same percent raise only one event.
			if (ProgressChanged == null || newProgress == lastProgress)
			{
				
				return;
			}
			
			lastProgress = newProgress;
			ProgressChanged(this, new ProgressChangedEventArgs(newProgress, null));
		}
		
		protected static Point3 ValidatePoint(Point3 point)
		{
			
			// Bounds are inclusive: a coordinate of exactly 999999 passes, while 1000000 throws.
			if (point.X > 999999.0 || point.Y > 999999.0 || point.Z > 999999.0 || point.X < -999999.0 || point.Y < -999999.0 || point.Z < -999999.0)
			{
				
				throw new global::System.Exception(StringTable.GetMessage(38980));
			}
			
			return point;
		}
		
		protected static TriangleIndices ValidateTriangle(TriangleIndices triangle, int vertexCount)
		{
			
			// Each index must lie between 0 and vertexCount minus 1; with vertexCount 3, an index
			// of 3 throws.
			if (triangle.V1 >= vertexCount || triangle.V2 >= vertexCount || triangle.V3 >= vertexCount || triangle.V1 < 0 || triangle.V2 < 0 || triangle.V3 < 0)
			{
				
				throw new global::System.Exception(StringTable.GetMessage(39012));
			}
			
			return triangle;
		}
		
		static ModelLoader()
		{
			
			loaderFactories = new Dictionary<string, global::System.Func<IModelLoader>>()
			{
				{
					StringTable.GetMessage(7182).ToLower(),
					() => new StlAutoImport.StlAutoImporter()
				}
				,
				{
					StringTable.GetMessage(38588).ToLower(),
					() => new ModelImport.ZipModelImporter()
				}
				,
				{
					StringTable.GetMessage(38600).ToLower(),
					() => new AsciiStlImport.AsciiStlImporter()
				}
				,
				{
					StringTable.GetMessage(38612).ToLower(),
					() => new StlImport.StlImporter()
				}
				,
				{
					StringTable.GetMessage(38624).ToLower(),
					() => new PolygonSliceImport.PolygonModelImporter()
				}
				,
				{
					StringTable.GetMessage(38572), () => new App.Loaders.ModelLoader()
				}
			};
		}
	}
}
