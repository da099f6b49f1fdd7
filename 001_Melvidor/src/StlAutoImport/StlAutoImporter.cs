/*
 * Loads a 3D model from STL data, picking binary or text parsing by sampling the first 1000 bytes.
 * Both paths build one Model3 and give each distinct point a single vertex index through a
 * dictionary, so every facet becomes an index triple. Text parsing is a small tokenizer: NextChar
 * puts one character into the shared m_znak field, ReadText gathers whitespace-delimited tokens
 * from it, AssertRead checks expected keywords and ReadSolid parses one facet. Both paths return
 * null on cancellation, report progress about every 1% and throw if input is left unread or no
 * model was found.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ModelLoaders;
using Melvidor.Data;

namespace StlAutoImport
{
	public class StlAutoImporter : ModelLoader
	{
		/// <summary>
		/// Last character read; NextChar writes it and ReadText consumes it. It becomes '\0' when
		/// Read returns nothing, because the one-element buffer stays zeroed, and that value marks
		/// end of input.
		/// </summary>
		private char m_znak;

		public override bool IsLoaded => false;

		public override List<Model3> Load( Stream stream )
		{
			byte[] n_buffer = new BinaryReader( stream ).ReadBytes( 1000 );
			// Rewind is required because both loaders parse from the first byte; the sampling
			// reader is not disposed, so the stream stays open.
			stream.Position = 0;

			if ( IsFileBinary( n_buffer ) )
				return LoadBinary( stream );
			else
				return LoadAscii( stream );
		}

		private List<Model3> LoadAscii( Stream stream )
		{
			Model3 result = new Model3();

			using ( StreamReader sr = new StreamReader( stream ) )
			{
				AssertRead( "solid", sr );

				// Skips the solid's name tokens; after this the first "facet" is already consumed,
				// which is why ReadSolid also accepts a bare "normal".
				while ( ReadText( sr ) != "facet" ) { }

				Dictionary<Point3, int> vertexMap = new Dictionary<Point3, int>();
				Geometry.PointTriangles.Triangle m;
				// One percent of the byte length; for a 50,000-byte stream progress fires once
				// Position passes 500, then 1000, and so on.
				long size = stream.Length / 100L;
				long size2 = size;

				while ( (m = ReadSolid( sr )) != null )
				{
					foreach ( Point3 v in m.Points() )
					{
						// A point shared by several facets is added once and later facets reuse
						// its index.
						if ( !vertexMap.ContainsKey( v ) )
						{
							vertexMap.Add( v, vertexMap.Count );
							result.Vertices.Add( v );
						}
					}

					// Lookup happens only after all three corners are in the map, so every index
					// exists.
					result.Triangles.Add( new TriangleIndices( vertexMap[m.GetFirstPoint()], vertexMap[m.GetSecondPoint()], vertexMap[m.GetThirdPoint()] ) );

					if ( CancelToken != null && CancelToken.IsCancellationRequested )
						return null;

					if ( stream.Position > size2 )
					{
						size2 += size;
						ReportProgress( stream.Position, stream.Length );
					}
				}

				if ( stream.Position < stream.Length )
				{
					throw new Exception( $"Odczyt danych nie zakończony poprawnie! {stream.Position}/{stream.Length}" );
				}
			}

			if ( result.Vertices.Count == 0 || result.Triangles.Count == 0 )
				throw new Exception( "Plik nie zawiera żadnego modelu!" );

			return new List<Model3> { result };
		}

		private List<Model3> LoadBinary( Stream stream )
		{
			Model3 result = new Model3();

			using ( BinaryReader br = new BinaryReader( stream ) )
			{
				br.ReadBytes( 80 ); //header

				int count = br.ReadInt32();

				Dictionary<Point3, int> vertexMap = new Dictionary<Point3, int>();

				// One percent of the triangle count; with fewer than 100 triangles this is 0, so
				// progress is reported on every triangle after the first.
				int size = count / 100;
				int size2 = size;

				for ( int j = 0; j < count; j++ )
				{
					Geometry.PointTriangles.Triangle m = ReadMapping( br );

					foreach ( Point3 v in m.Points() )
					{
						if ( !vertexMap.ContainsKey( v ) )
						{
							vertexMap.Add( v, vertexMap.Count );
							result.Vertices.Add( v );
						}
					}

					result.Triangles.Add( new TriangleIndices( vertexMap[m.GetFirstPoint()], vertexMap[m.GetSecondPoint()], vertexMap[m.GetThirdPoint()] ) );

					if ( CancelToken != null && CancelToken.IsCancellationRequested )
						return null;

					if ( j > size2 )
					{
						size2 += size;
						ReportProgress( br.BaseStream.Position, br.BaseStream.Length );
					}
				}

				if ( stream.Position < stream.Length )
				{
					throw new Exception( $"Odczyt danych nie zakończony poprawnie! {stream.Position}/{stream.Length}" );
				}
			}

			if ( result.Vertices.Count == 0 || result.Triangles.Count == 0 )
				throw new Exception( "Plik nie zawiera żadnego modelu!" );

			return new List<Model3> { result };
		}

		/// <summary>
		/// Text STL uses only ASCII, so any byte above 127 or a '?' after the 80-byte header region
		/// of the sample is taken as binary; samples shorter than 80 bytes count as text.
		/// </summary>
		private static bool IsFileBinary( IReadOnlyList<byte> n_buffer )
		{
			if ( n_buffer.Count < 80 )
				return false;

			for ( int i = 80; i < n_buffer.Count; i++ )
				if ( n_buffer[i] > 127 || n_buffer[i] == '?' )
					return true;

			return false;
		}

		private void AssertRead( string s, StreamReader sr )
		{
			string text = ReadText( sr );

			if ( text != s )
				throw new IOException( $"Otrzymano \"{text}\" gdzie oczekiwano \"{s}\"." );
		}

		private string ReadText( StreamReader sr )
		{
			string result = "";

			// Starts from ' ' so at least one character is read, dropping the whitespace that
			// ended the previous token.
			for ( m_znak = ' '; " \t\n\r".IndexOf( m_znak ) >= 0 && m_znak != 0; NextChar( sr ) ) ;

			if ( m_znak == 0 )
				throw new EndOfStreamException( "Otrzymano niespodziewany koniec pliku." );

			do
			{
				result += m_znak;
				NextChar( sr );
			} while ( " \t\n\r".IndexOf( m_znak ) == -1 && m_znak != 0 );

			// Tokens end at whitespace or '\0', which is how end of input stops token reading.
			result = result.Trim();

			if ( result == "#" )
				throw new IOException( $"Niepoprawne dane '{result}' w pliku obj." );

			return result;
		}

		private void NextChar( StreamReader sr )
		{
			char[] n_bufor = new char[1];
			sr.Read( n_bufor, 0, 1 );
			m_znak = n_bufor[0];
		}

		private Geometry.PointTriangles.Triangle ReadSolid( StreamReader sr )
		{
			string opt = ReadText( sr );

			// After "endsolid" the scan searches for another "solid" so multi-solid files
			// continue; a read failure becomes null and ends the scan, and null is returned when
			// no solid follows.
			if ( opt == "endsolid" )
			{
				while ( !sr.EndOfStream && opt != "solid" )
				{
					try
					{
						opt = ReadText( sr );
					}
					catch ( Exception )
					{
						opt = null;
					}
				}

				if ( opt == "solid" )
				{
					while ( opt != "facet" )
						opt = ReadText( sr );
				}
				else
				{
					return null;
				}
			}

			if ( opt == "facet" )
				AssertRead( "normal", sr );
			else if ( opt != "normal" )
				return null;

			ReadDouble( sr );
			ReadDouble( sr );
			ReadDouble( sr ); //skip normal vector

			AssertRead( "outer", sr );
			AssertRead( "loop", sr );
			Geometry.PointTriangles.Triangle m = new Geometry.PointTriangles.Triangle( ReadPoints( sr ), ReadPoints( sr ), ReadPoints( sr ) );
			AssertRead( "endloop", sr );
			AssertRead( "endfacet", sr );

			return m;
		}

		private Point3 ReadPoints( StreamReader sr )
		{
			AssertRead( "vertex", sr );
			return ModelLoader.ValidatePoint( new Point3( ReadDouble( sr ), ReadDouble( sr ), ReadDouble( sr ) ) );
		}

		private double ReadDouble( StreamReader sr )
		{
			// A fresh NumberFormatInfo is culture-invariant, so '.' is the decimal separator
			// regardless of system locale.
			return double.Parse( ReadText( sr ), new NumberFormatInfo() );
		}


		/// <summary>
		/// A binary facet is 50 bytes: three normal floats, nine vertex floats, then two attribute
		/// bytes.
		/// </summary>
		private static Geometry.PointTriangles.Triangle ReadMapping( BinaryReader sr )
		{
			sr.ReadSingle();
			sr.ReadSingle();
			sr.ReadSingle(); //skip normal vector

			Geometry.PointTriangles.Triangle m = new Geometry.PointTriangles.Triangle( ReadPoint( sr ), ReadPoint( sr ), ReadPoint( sr ) );
			sr.ReadBytes( 2 ); //skip unsuported shit

			return m;
		}

		private static Point3 ReadPoint( BinaryReader sr )
		{
			return ModelLoader.ValidatePoint( new Point3( sr.ReadSingle(), sr.ReadSingle(), sr.ReadSingle() ) );
		}
	}
}
